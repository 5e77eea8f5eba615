using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api;

/// <summary>
/// Used for create/mint screens to work with file metadata
/// </summary>
public class TempFileModel
{
    [JsonPropertyName("is")]
    public bool IsSuccess { get; set; }

    /// <summary>
    /// image/jpeg;AAAK7ElE....base64image
    /// </summary>
    [JsonPropertyName("bl")]
    public string Blob { get; set; }

    /// <summary>
    /// http://localhost:40000/_/ipfs/QmpbpoCoJMRUaQncDuEvZNRwTT3oUiwauaqzwXf7y1QQd8QLX
    /// </summary>
    [JsonPropertyName("url")]
    public string Url { get; set; }
}

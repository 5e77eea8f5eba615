using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api;

/// <summary>
/// Sometimes a controller serving an ajax request will want the simple response of a single string type instead of object type
/// See <see cref="ActionResultModel"/>
/// Requires MVC Controller returns return BadRequest("Sample message."); for non successful calls or CurrentProfile.Model.PhotoName for success, etc
/// </summary>
public class SingleResultModel
{
    /// <summary>
    /// Holds the plain string reply, such as a message or a file name.
    /// </summary>
    [JsonPropertyName("s")]
    public string Single { get; set; }

    [JsonPropertyName("sb")]
    public bool SingleBool { get; set; }

    /// <summary>
    /// Only one of the single fields is normally read, depending on the endpoint.
    /// </summary>
    [JsonPropertyName("si")]
    public int SingleInt { get; set; }

    /// <summary>
    /// ServerSuccess, etc
    /// </summary>
    [JsonPropertyName("is")]
    public bool IsSuccess { get; set; }
}

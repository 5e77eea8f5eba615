using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Search;

/// <summary>
/// Tailwindui search toolbar popup searches, /api/search/all
/// </summary>
public class SearchUserModel
{
    [JsonPropertyName("url")]
    public string Url { get; set; }

    /// <summary>
    /// Sent as "nm", the same key the other search models use for their name.
    /// </summary>
    [JsonPropertyName("nm")]
    public string Username { get; set; }

    [JsonPropertyName("av")]
    public string Avatar { get; set; }
}

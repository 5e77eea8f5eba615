/*
 * Shapes one NFT hit for the search popup; its properties and JSON keys are identical to
 * SearchNftCollectionModel, so both serialize the same way.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Search;

/// <summary>
/// Tailwindui search toolbar popup searches, /api/search/all
/// </summary>
public class SearchNftItemModel
{
    [JsonPropertyName("url")]
    public string Url { get; set; }

    [JsonPropertyName("nm")]
    public string Name { get; set; }

    [JsonPropertyName("ic")]
    public string Icon { get; set; }

    [JsonPropertyName("cn")]
    public string CreatorName { get; set; }
}

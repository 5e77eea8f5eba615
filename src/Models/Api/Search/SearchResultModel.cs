using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Search;

/// <summary>
/// Search combined model for all (users, collections, nfts)
/// </summary>
public class SearchResultModel
{
    /// <summary>
    /// Each list may be null when the reply has no matches of that kind.
    /// </summary>
    [JsonPropertyName("col")]
    public List<SearchNftCollectionModel> Collections { get; set; }

    [JsonPropertyName("nft")]
    public List<SearchNftItemModel> NFTs { get; set; }

    [JsonPropertyName("u")]
    public List<SearchUserModel> Users { get; set; }
}

/*
 * Filters a user grid by an exclusive-only flag, a collection name and a username, each optional,
 * under the keys ie, colnm and un.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class UserGridSearchModel
    {
        [JsonPropertyName("ie")]
        public bool IsExclusiveOnly { get; set; }

        [JsonPropertyName("colnm")]
        public string? CollectionName { get; set; }

        [JsonPropertyName("un")]
        public string? Username { get; set; }
    }
}

/*
 * Carries filter criteria for a collection grid search under short JSON keys. Username and
 * UsernameExplicit are separate fields, and the list fields may be left null.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftCollectionGridSearchModel
    {
        /// <summary>
        /// Nullable, so a request can leave the chain unset and send null.
        /// </summary>
        [JsonPropertyName("ch")]
        public Blockchain? Chain { get; set; }

        [JsonPropertyName("ie")]
        public bool IsExclusiveOnly { get; set; }

        [JsonPropertyName("colnm")]
        public string CollectionName { get; set; }

        [JsonPropertyName("uids")]
        public List<int> UserIds { get; set; }

        [JsonPropertyName("tgs")]
        public List<string> Tags { get; set; }

        [JsonPropertyName("ivuo")]
        public bool IsVerifiedUsersOnly { get; set; }

        [JsonPropertyName("un")]
        public string Username { get; set; }

        [JsonPropertyName("prop")]
        public List<string> Properties { get; set; }

        [JsonPropertyName("unf")]
        public string UsernameExplicit { get; set; }
    }
}

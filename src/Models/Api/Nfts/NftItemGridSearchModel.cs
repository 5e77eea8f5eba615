/*
 * Holds grid filter criteria under short JSON keys. Through IsSearch it works out whether any of
 * its search filters is set.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftItemGridSearchModel
    {
        [JsonPropertyName("uit")]
        public PrivezoNftItemsType? UserItemsType { get; set; }

        [JsonPropertyName("cat")]
        public NftItemCategory? Category { get; set; }

        [JsonPropertyName("ch")]
        public Blockchain? Chain { get; set; }

        [JsonPropertyName("ie")]
        public bool IsExclusiveOnly { get; set; }

        [JsonPropertyName("ibn")]
        public bool IsBuyNow { get; set; }

        [JsonPropertyName("iofo")]
        public bool IsOpenForOffers { get; set; }

        /// <summary>
        /// Nullable so that an unset bound can be told apart from a bound of zero.
        /// </summary>
        [JsonPropertyName("prmin")]
        public decimal? PriceRangeMin { get; set; }

        [JsonPropertyName("prmax")]
        public decimal? PriceRangeMax { get; set; }

        [JsonPropertyName("colnm")]
        public string? CollectionName { get; set; }

        [JsonPropertyName("uids")]
        public List<int>? UserIds { get; set; }

        [JsonPropertyName("tgs")]
        public List<string>? Tags { get; set; }

        [JsonPropertyName("ivuo")]
        public bool IsVerifiedUsersOnly { get; set; }

        [JsonPropertyName("iuc")]
        public bool IsUnlockableContent { get; set; }

        [JsonPropertyName("un")]
        public string? Username { get; set; }

        [JsonPropertyName("nm")]
        public string? Name { get; set; }

        [JsonPropertyName("unf")]
        public string? UsernameExplicit { get; set; }

        [JsonIgnore]
        public bool IsSearch
        {
            get
            {
                // True when any filter in this list is set. A price bound counts by being
                // non-null, so PriceRangeMin 0 still counts, while an empty Tags list and blank or
                // whitespace text do not. UserItemsType, Category, Chain, IsOpenForOffers, UserIds
                // and UsernameExplicit are not checked here.
                return IsBuyNow ||
                    IsExclusiveOnly ||
                    PriceRangeMin != null ||
                    PriceRangeMax != null ||
                    !string.IsNullOrWhiteSpace(CollectionName) ||
                    Tags?.Any() == true ||
                    IsVerifiedUsersOnly ||
                    IsUnlockableContent ||
                    !string.IsNullOrWhiteSpace(Username) ||
                    !string.IsNullOrWhiteSpace(Name);
            }
        }
    }
}

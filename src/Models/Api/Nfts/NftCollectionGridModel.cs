/*
 * Summarizes a collection for grid display: its identity, owner, chain, counters and values.
 * PercentageChange is computed on every read from CollectionValue and CollectionValueXDays and
 * serialized as "pc". Volume is kept out of JSON at this level.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftCollectionGridModel
    {
        [JsonIgnore]
        public decimal Volume { get; set; }

        [JsonPropertyName("fl")]
        public decimal? Floor { get; set; }

        [JsonPropertyName("id")]
        public string Guid { get; set; }

        [JsonPropertyName("imc")]
        public bool IsMultiChain { get; set; }

        [JsonPropertyName("if")]
        public bool IsFavorited { get; set; }

        [JsonPropertyName("fav")]
        public int Favorites { get; set; }

        [JsonPropertyName("vw")]
        public int Views { get; set; }

        [JsonPropertyName("ciu")]
        public string CoverImageUrl { get; set; }

        [JsonPropertyName("fp")]
        public decimal CollectionValue { get; set; }

        [JsonPropertyName("nm")]
        public string Name { get; set; }

        [JsonPropertyName("ch")]
        public Blockchain? Chain { get; set; }

        [JsonPropertyName("ifea")]
        public bool IsFeatured { get; set; }

        [JsonPropertyName("iex")]
        public bool IsExclusive { get; set; }

        [JsonPropertyName("ownn")]
        public string OwnerUserName { get; set; }

        [JsonPropertyName("owna")]
        public string OwnerAvatar { get; set; }

        #region Valuation Indexing

        [JsonPropertyName("pc")]
        public decimal PercentageChange
        {
            get
            {
                // When both values are zero there is nothing to compare, so the result is 0.
                if (this.CollectionValueXDays == 0 && this.CollectionValue == 0)
                {
                    return 0;
                }
                else if (CollectionValueXDays > 0 && this.CollectionValue == 0)
                {
                    return 0;
                }
                else if (CollectionValueXDays == 0 && this.CollectionValue > 0)
                {
                    return 100;
                }
                else
                {
                    // The absolute difference is divided by the mean of the two values, so the
                    // result never shows direction; for example, 50 and 100 give 50 / 75 * 100 =
                    // 66.67 whichever of the two is larger.
                    return Math.Abs(CollectionValueXDays - CollectionValue) / ((CollectionValueXDays + CollectionValue) / 2) * 100.0m;
                }
            }
        }
        /// <summary>
        /// The value that CollectionValue is measured against in PercentageChange.
        /// </summary>
        [JsonPropertyName("cvxd")]
        public decimal CollectionValueXDays { get; set; }

        #endregion

        [JsonPropertyName("ddc")]
        public DateTime DateCreated { get; set; }

        [JsonPropertyName("ddu")]
        public DateTime DateUpdated { get; set; }

        [JsonPropertyName("ivfi")]
        public bool IsVerified { get; set; }

        [JsonPropertyName("url")]
        public string Url { get; set; }

        [JsonPropertyName("iow")]
        public bool IsOwner { get; set; }
    }
}

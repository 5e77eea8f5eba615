/*
 * Carries one NFT card for a grid: media, creator, collection, prices per currency and many state
 * flags, each under a short JSON key. Listing terms sit in the nested GridListingDetailModel.
 * IsForSale is read from it rather than stored, so a missing listing means not for sale. Fields
 * marked JsonIgnore are filled in code and never cross the wire, so on a deserialized instance
 * they hold defaults, and their non-nullable strings are left null.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftItemGridModel
    {
        /// <summary>
        /// Null when the item has no listing detail, and every reader must allow for that, as
        /// IsForSale does.
        /// </summary>
        [JsonPropertyName("gld")]
        public GridListingDetailModel? ListingDetail { get; set; }

        [JsonIgnore]
        public bool IsForSale
        {
            get
            {
                // Comparing to true folds a null ListingDetail into false instead of yielding a
                // nullable bool.
                return ListingDetail?.IsForSale == true;
            }
        }

        [JsonPropertyName("ifsby")]
        public bool IsForSaleByYou { get; set; }

        [JsonPropertyName("uid")]
        public string? Guid { get; set; }

        [JsonPropertyName("if")]
        public bool IsFavorited { get; set; }

        [JsonPropertyName("ihl")]
        public bool IsHasListing { get; set; }

        [JsonPropertyName("ciu")]
        public string? CoverImageUrl { get; set; }

        [JsonPropertyName("ca")]
        public string? ContractAddress { get; set; }

        /// <summary>
        /// The null! initializer only silences nullable warnings. The value is still null until the
        /// payload or code sets it.
        /// </summary>
        [JsonPropertyName("caurl")]
        public string ContractAddressUrl { get; set; } = null!;

        [JsonPropertyName("ti")]
        public string TokenId { get; set; } = null!;

        [JsonPropertyName("nm")]
        public string? Name { get; set; }

        [JsonPropertyName("murl")]
        public string? MediaUrl { get; set; }

        [JsonPropertyName("murlp")]
        public string? MediaUrlPreview { get; set; }

        [JsonPropertyName("murlf")]
        public string MediaUrlFull { get; set; } = null!;

        [JsonPropertyName("fav")]
        public int Favorites { get; set; }

        [JsonPropertyName("vw")]
        public int Views { get; set; }

        [JsonPropertyName("ch")]
        public Blockchain Chain { get; set; }

        [JsonPropertyName("ifea")]
        public bool IsFeatured { get; set; }

        [JsonPropertyName("iex")]
        public bool IsVerified { get; set; }

        [JsonPropertyName("isow")]
        public bool IsCurrentOwner { get; set; }

        [JsonPropertyName("cat")]
        public NftItemCategory Category { get; set; }

        /// <summary>
        /// Prices are carried side by side in dollars and in each currency, under the keys pusd,
        /// pfimi, pxlm, peth and pmatic. PriceUsdFormat is a preformatted string supplied with
        /// them, not derived here.
        /// </summary>
        [JsonPropertyName("pusd")]
        public decimal PriceUsd { get; set; }

        [JsonPropertyName("pusdf")]
        public string PriceUsdFormat { get; set; } = null!;

        [JsonPropertyName("pfimi")]
        public decimal PricePrivezo { get; set; }

        [JsonPropertyName("pxlm")]
        public decimal PriceXlm { get; set; }
        
        [JsonPropertyName("peth")]
        public decimal PriceEth { get; set; }

        [JsonPropertyName("pmatic")]
        public decimal PriceMatic { get; set; }

        [JsonPropertyName("dcn")]
        public string? CreatorName { get; set; }

        [JsonPropertyName("dca")]
        public string? CreatorAvatar { get; set; }

        [JsonPropertyName("colnm")]
        public string? CollectionName { get; set; }

        [JsonPropertyName("date")]
        public DateTime CreatedDate { get; set; }

        [JsonPropertyName("alt")]
        public string AltText { get; set; } = null!;

        [JsonPropertyName("fty")]
        public string? FileType { get; set; }

        [JsonPropertyName("colurl")]
        public string CollectionUrl { get; set; } = null!;

        [JsonPropertyName("ilm")]
        public bool IsLataMinting { get; set; }

        [JsonPropertyName("imp")]
        public bool IsMintProcessing { get; set; }

        [JsonPropertyName("ise")]
        public bool IsSellingEnabled { get; set; }

        [JsonPropertyName("iscre")]
        public bool IsCreatingEnabled { get; set; }

        [JsonPropertyName("iee")]
        public bool IsEditingEnabled { get; set; }

        /// <summary>
        /// The flag "icu" is sent, while CreatorUserId itself is JsonIgnore and never written.
        /// </summary>
        [JsonPropertyName("icu")]
        public bool IsCreatorUserId { get; set; }

        /// <summary>
        /// Declared nullable yet initialized with null!, so it is null until code assigns it.
        /// </summary>
        [JsonIgnore]
        public string? CreatorUserId { get; set; } = null!;

        [JsonPropertyName("own")]
        public int NumberOwned { get; set; }

        [JsonPropertyName("isb")]
        public bool IsBurned { get; set; }

        [JsonPropertyName("ism")]
        public bool IsMinted { get; set; }

        [JsonPropertyName("isas")]
        public bool IsAnySales { get; set; }

        [JsonPropertyName("ipp")]
        public bool IsPurchaseProcessing { get; set; }

        /// <summary>
        /// Listing terms for one item. ReservePrice and FixedPrice are nullable, so an absent price
        /// arrives as null rather than zero.
        /// </summary>
        public class GridListingDetailModel
        {
            [JsonPropertyName("drp")]
            public decimal? ReservePrice { get; set; }

            [JsonPropertyName("icb")]
            public bool IsCanBuy { get; set; }

            [JsonPropertyName("ico")]
            public bool IsCanOffer { get; set; }

            [JsonPropertyName("ifs")]
            public bool IsForSale { get; set; }

            [JsonPropertyName("ifp")]
            public bool IsFixedPrice { get; set; }

            [JsonPropertyName("fp")]
            public decimal? FixedPrice { get; set; }

            /// <summary>
            /// Not in JSON and initialized with null!, so on a deserialized instance this list is
            /// null, not empty. Check it before enumerating.
            /// </summary>
            [JsonIgnore]
            public List<string> ReservedForBuyers { get; set; } = null!;

            /// <summary>
            /// IsReservedForBuyer, EndDate and ListDate are likewise code-only. The dates default
            /// to DateTime.MinValue after deserialization.
            /// </summary>
            [JsonIgnore]
            public bool IsReservedForBuyer { get; set; }

            [JsonPropertyName("lguid")]
            public string? Guid { get; set; }

            [JsonIgnore]
            public DateTime EndDate { get; set; }

            [JsonIgnore]
            public DateTime ListDate { get; set; }
        }
    }
}

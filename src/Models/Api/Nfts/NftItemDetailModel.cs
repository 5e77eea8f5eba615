/*
 * Extends the item grid model with a description, media, reserve prices, listings, owners, file
 * facts and metadata. Read-only properties derive description previews and permission flags on
 * every read. IsForSale feeds IsCanEditNft, and that flag together with IsCanBurnNft feeds
 * IsShowEllipse. These flags rest on ownership, creator, burn, sale and mint-processing flags
 * inherited from the base class. The flags with JSON names are recomputed each time the object is
 * serialized.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Net;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftItemDetailModel : NftItemGridModel
    {
        [JsonPropertyName("ddesc")]
        public string Description { get; set; }

        [JsonIgnore]
        public string DescriptionSocial
        {
            get
            {
                string social = string.Empty;
                if (!string.IsNullOrWhiteSpace(this.Description))
                {
                    // Same 200-character cut as the collection model, with no ellipsis added.
                    if (this.Description.Length <= 200)
                    {
                        social = this.Description;
                    }
                    else
                    {
                        social = this.Description.Substring(0, 200);
                    }
                }

                return social;
            }
        }

        [JsonIgnore]
        public string DescriptionHtml
        {
            get
            {
                var desc = string.Empty;
                if (!string.IsNullOrWhiteSpace(this.Description))
                {
                    // The text is escaped first and newlines are then turned into <br/>, so the
                    // tags survive encoding.
                    desc = WebUtility.HtmlEncode(this.Description).Replace("\n", "<br/>");
                }

                return desc;
            }
        }

        [JsonIgnore]
        public string DescriptionFirstPart
        {
            get
            {
                string desc = string.Empty;
                int maxLengthBeforeCollapse = 190;
                // Unlike DescriptionSocial, a null or whitespace description is passed through as
                // it is, so this can return null.
                if (!string.IsNullOrWhiteSpace(this.Description) && this.Description.Length > maxLengthBeforeCollapse)
                {
                    desc = this.Description.Substring(0, maxLengthBeforeCollapse);
                }
                else
                {
                    // Covers both short text and null or whitespace text.
                    desc = this.Description;
                }

                return desc;
            }
        }

        /// <summary>
        /// Same preview HTML-encoded, with newlines as &lt;br/&gt;; empty when the preview is null or
        /// whitespace.
        /// </summary>
        [JsonIgnore]
        public string DescriptionFirstPartHtml
        {
            get
            {
                var desc = string.Empty;
                if (!string.IsNullOrWhiteSpace(this.DescriptionFirstPart))
                {
                    // The 190-character cut happens before encoding, so escaped characters can
                    // make the HTML longer than 190.
                    desc = WebUtility.HtmlEncode(this.DescriptionFirstPart).Replace("\n", "<br/>");
                }

                return desc;
            }
        }

        [JsonPropertyName("dnum")]
        public int NumberAvailable { get; set; }

        [JsonPropertyName("dmd")]
        public DateTime? MintDate { get; set; }

        [JsonPropertyName("dmui")]
        public string MediaUrlIpfs { get; set; }

        [JsonPropertyName("dcolla")]
        public string CollectionAvatar { get; set; }

        [JsonPropertyName("rpusd")]
        public decimal ReservePriceUsd { get; set; }

        [JsonPropertyName("rpusdf")]
        public string ReservePriceUsdFormat { get; set; }

        [JsonPropertyName("rpfimi")]
        public decimal ReservePricePrivezo { get; set; }

        [JsonPropertyName("rpxlm")]
        public decimal ReservePriceXlm { get; set; }

        [JsonPropertyName("rpeth")]
        public decimal ReservePriceEth { get; set; }

        [JsonPropertyName("rpmatic")]
        public decimal ReservePriceMatic { get; set; }

        [JsonPropertyName("dprops")]
        public List<NftProperty> Properties { get; set; }

        /// <summary>
        /// Must be non-null whenever IsCurrentOwner is true, because IsForSale enumerates it in
        /// that case.
        /// </summary>
        [JsonPropertyName("lstg")]
        public List<ListingModel> Listings { get; set; }

        /// <summary>
        /// One listing entry: unit price in crypto and in USD, a formatted USD string, a quantity,
        /// a guid and the IsListingOwner flag that IsForSale looks for.
        /// </summary>
        public class ListingModel
        {
            [JsonPropertyName("up")]
            public decimal UnitPriceCrypto { get; set; }

            [JsonPropertyName("usd")]
            public decimal UnitPriceUsd { get; set; }

            [JsonPropertyName("usdf")]
            public string UnitPriceUsdFormat { get; set; }

            [JsonPropertyName("q")]
            public int Quantity { get; set; }

            [JsonPropertyName("g")]
            public string ListingGuid { get; set; }

            [JsonPropertyName("ilo")]
            public bool IsListingOwner { get; set; }
        }

        [JsonPropertyName("dtags")]
        public List<string> Tags { get; set; }

        [JsonPropertyName("dts")]
        public string TokenStandard { get; set; }

        [JsonPropertyName("droy")]
        public decimal? Royalties { get; set; }

        [JsonPropertyName("dft")]
        public string FileType { get; set; }

        [JsonPropertyName("dfw")]
        public int FileWidth { get; set; }

        [JsonPropertyName("dfh")]
        public int FileHeight { get; set; }

        [JsonPropertyName("dfs")]
        public int FileSize { get; set; }

        [JsonPropertyName("dimf")]
        public bool IsMetadataFrozen { get; set; }

        [JsonPropertyName("met")]
        public string MetadataUrl { get; set; }

        [JsonPropertyName("duc")]
        public string UnlockableContent { get; set; }

        [JsonPropertyName("eurl")]
        public string ExternalUrl { get; set; }

        [JsonPropertyName("alt")]
        public string AltText { get; set; }

        [JsonIgnore]
        public bool IsPrivezoFlaunt { get; set; }

        [JsonPropertyName("metad")]
        public string MetaData { get; set; }

        [JsonPropertyName("ifs")]
        public bool IsForSale
        {
            get
            {
                // A non-owner always gets false; an owner gets true when at least one listing has
                // IsListingOwner set.
                if (this.IsCurrentOwner)
                {
                    return this.Listings.Any(a => a.IsListingOwner);
                }

                return false;
            }
        }

        [JsonPropertyName("icen")]
        public bool IsCanEditNft
        {
            get
            {
                // All four conditions must hold; for example, a creator whose unsold item is still
                // listed cannot edit it, because IsForSale is true.
                return this.IsCreatorUserId && !this.IsBurned && !this.IsForSale && !this.IsAnySales;
            }
        }

        [JsonIgnore]
        public bool IsShowEllipse
        {
            get
            {
                // The menu shows when editing is allowed, or when burning is allowed and no mint
                // is in progress.
                return this.IsCanEditNft || (this.IsCanBurnNft && !this.IsMintProcessing);
            }
        }

        [JsonPropertyName("iscb")]
        public bool IsCanBurnNft
        {
            get
            {
                // A zero or negative CanBurnQuantity blocks burning even for the current owner.
                return this.IsCurrentOwner && this.CanBurnQuantity > 0;
            }
        }

        [JsonPropertyName("cbcnt")]
        public int CanBurnQuantity { get; set; }

        /// <summary>
        /// One owner's name and avatar with the quantity that owner holds.
        /// </summary>
        public class OwnerModel
        {
            [JsonPropertyName("ownn")]
            public string OwnerName { get; set; }
            [JsonPropertyName("owna")]
            public string OwnerAvatar { get; set; }
            [JsonPropertyName("qty")]
            public int Quantity { get; set; }
        }

        [JsonPropertyName("owns")]
        public List<OwnerModel> Owners { get; set; }

        [JsonIgnore]
        public bool IsSingleOwner
        {
            get
            {
                // True only for exactly one owner entry; a null or empty list gives false, and
                // that single entry may still hold a Quantity above one.
                return this.Owners != null && this.Owners.Count == 1;
            }
        }
    }
}

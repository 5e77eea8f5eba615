/*
 * Extends the collection grid model with a description, social links, royalties and owner details.
 * Three texts are derived on every read. The first is a plain preview of up to 200 characters that
 * is left out of JSON. The second is an HTML-encoded copy of the full description. The third is an
 * owner bio, cut to length, then encoded. Two members reuse base class names under new JSON keys.
 */
using System.Net;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftCollectionDetailModel : NftCollectionGridModel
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
                    // Text over 200 characters is cut with no ellipsis; for example, a
                    // 250-character description yields its first 200 characters.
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

        /// <summary>
        /// The description HTML-encoded, with newlines as &lt;br/&gt;.
        /// </summary>
        [JsonPropertyName("deschtml")]
        public string DescriptionHtml
        {
            get
            {
                var desc = string.Empty;
                if (!string.IsNullOrWhiteSpace(this.Description))
                {
                    // Encoding runs before the newline swap, so user text is escaped while the
                    // inserted <br/> stays markup; "\r" is left untouched, so "a\r\nb" becomes
                    // "a\r<br/>b".
                    desc = WebUtility.HtmlEncode(this.Description).Replace("\n", "<br/>");
                }

                return desc;
            }
        }

        [JsonPropertyName("tot")]
        public int TotalItems { get; set; }

        [JsonPropertyName("colav")]
        public string CollectionAvatar { get; set; }

        [JsonPropertyName("tags")]
        public List<string> Tags { get; set; }

        /// <summary>
        /// Hides the base class's JSON-ignored Volume, so the value is written as "vol" only when
        /// the object is serialized as this type.
        /// </summary>
        [JsonPropertyName("vol")]
        public decimal Volume { get; set; }

        [JsonPropertyName("stwt")]
        public string SocialTwitter { get; set; }

        [JsonPropertyName("sinsta")]
        public string SocialInstagram { get; set; }

        [JsonPropertyName("sfb")]
        public string SocialFacebook { get; set; }

        [JsonPropertyName("smed")]
        public string SocialMedium { get; set; }

        [JsonPropertyName("stg")]
        public string SocialTelegram { get; set; }

        [JsonPropertyName("sdisc")]
        public string SocialDiscord { get; set; }

        [JsonPropertyName("web")]
        public string Website { get; set; }

        [JsonPropertyName("iva")]
        public bool IsVerifiedArtist { get; set; }

        [JsonPropertyName("ivp")]
        public bool IsPrivezoProfile { get; set; }

        [JsonPropertyName("roy")]
        public decimal Royalties { get; set; }

        #region Owner Collections

        /// <summary>
        /// Hides the base IsOwner, which uses the key "iow"; serialized as this type, the value
        /// appears under "ion".
        /// </summary>
        [JsonPropertyName("ion")]
        public bool IsOwner { get; set; }

        [JsonPropertyName("oc")]
        public int OwnerCount { get; set; }

        [JsonPropertyName("odn")]
        public string OwnerDisplayName { get; set; }

        [JsonPropertyName("odes")]
        public string OwnerDescription { get; set; }

        /// <summary>
        /// Owner bio for HTML: over 160 characters it is cut to 160 and "..." is added, so the
        /// result is at most 163 characters before it is HTML-encoded and the &lt;br/&gt; swap.
        /// </summary>
        [JsonPropertyName("odeschtml")]
        public string OwnerDescriptionHtml
        {
            get
            {
                int maxChars = 160;
                string ownerDescriptionHtml = string.Empty;
                if (!string.IsNullOrWhiteSpace(this.OwnerDescription))
                {
                    string ownerDescription = string.Empty;
                    if (!string.IsNullOrWhiteSpace(this.OwnerDescription))
                    {
                        if (this.OwnerDescription.Length <= maxChars)
                        {
                            ownerDescription = this.OwnerDescription;
                        }
                        else
                        {
                            ownerDescription = this.OwnerDescription.Substring(0, maxChars) + "...";
                        }
                        // Encoding follows truncation, so the limit counts raw characters;
                        // entities such as &amp; can make the HTML longer than 163 characters.
                        ownerDescriptionHtml = WebUtility.HtmlEncode(ownerDescription).Replace("\n", "<br/>");
                    }
                }

                return ownerDescriptionHtml;
            }
        }

        #endregion
    }
}

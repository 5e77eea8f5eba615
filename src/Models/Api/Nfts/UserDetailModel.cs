/*
 * Extends UserGridModel with a profile: description text and HTML, social handles, website, join
 * date and wallet, so its JSON includes the base keys too. DescriptionSocial derives a shortened
 * description for sharing. The questionnaire fields and IsCreator are set in code only.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class UserDetailModel : UserGridModel
    {
        [JsonPropertyName("ddesc")]
        public string? Description { get; set; }

        [JsonIgnore]
        public string DescriptionSocial
        {
            get
            {
                // Null, blank or whitespace-only descriptions return an empty string rather than
                // null.
                var social = string.Empty;

                if (!string.IsNullOrWhiteSpace(Description))
                {
                    // Capped at 200 characters: a 250-character description yields its first 200,
                    // while one of 120 is returned whole.
                    if (Description.Length <= 200)
                    {
                        social = Description;
                    }
                    else
                    {
                        social = Description[..200];
                    }
                }

                return social;
            }
        }

        [JsonPropertyName("deschtml")]
        public string? DescriptionHtml { get; set; }

        [JsonPropertyName("foli")]
        public int Following { get; set; }

        [JsonPropertyName("stwt")]
        public string? SocialTwitter { get; set; }

        [JsonPropertyName("sinsta")]
        public string? SocialInstagram { get; set; }

        [JsonPropertyName("sfb")]
        public string? SocialFacebook { get; set; }

        [JsonPropertyName("smed")]
        public string? SocialMedium { get; set; }

        [JsonPropertyName("stg")]
        public string? SocialTelegram { get; set; }

        [JsonPropertyName("sdisc")]
        public string? SocialDiscord { get; set; }

        [JsonPropertyName("web")]
        public string? Website { get; set; }

        /// <summary>
        /// JoinDate is a preformatted string, not a date, so its format is decided by whoever fills
        /// it.
        /// </summary>
        [JsonPropertyName("jd")]
        public string JoinDate { get; set; } = null!;

        [JsonPropertyName("wadd")]
        public string? WalletAddress { get; set; }

        [JsonIgnore]
        public bool IsCreator { get; set; }

        [JsonIgnore]
        public string? QuesStyle { get; set; }

        [JsonIgnore]
        public string? QuesHowGotStarted { get; set; }

        [JsonIgnore]
        public string? QuestWhatMotivatesYou { get; set; }
    }
}

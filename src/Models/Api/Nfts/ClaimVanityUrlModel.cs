/*
 * Holds a username being claimed as a vanity URL and builds that URL by putting the username into
 * VanityDomainFormat. The nested FluentValidation validator checks the username's presence,
 * pattern and length. It also requires IsUrlAvailable to be true whenever a URL can be built.
 * IsCheckingUrl and UrlToCheck are kept out of JSON.
 */
using FluentValidation;
using NFTMarket.Customer.Web.Client.Business.Processors;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class ClaimVanityUrlModel
    {
        [JsonPropertyName("un")]
        public string Username { get; set; }

        [JsonPropertyName("ic")]
        public bool IsClaimed { get; set; }
        [JsonPropertyName("vd")]
        public string VanityDomainFormat { get; set; }

        [JsonPropertyName("vurl")]
        public string VanityUrl
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.VanityDomainFormat))
                {
                    // The format is expected to hold a {0} slot for Username, and the result is
                    // lower-cased, so "Alice" and "alice" give the same URL; a format with a slot
                    // above {0} makes string.Format throw.
                    return string.Format(VanityDomainFormat, Username).ToLower();
                }

                return string.Empty;
            }
        }

        [JsonIgnore]
        public bool IsCheckingUrl { get; set; }
        [JsonPropertyName("iua")]
        public bool? IsUrlAvailable { get; set; }
        [JsonIgnore]
        public string UrlToCheck { get; set; }

        public class Validator : AbstractValidator<ClaimVanityUrlModel>
        {
            public Validator()
            {
                this.RuleFor(a => a.Username)
                    .NotNull().WithMessage("Username is required")
                    .Must(StringProcessor.IsValidUsername).WithMessage("Username can only contain letters, numbers and hyphens. Cannot begin with a number and cannot end nor begin with a hyphen or space.")
                    .MaximumLength(18).WithMessage("Maximum length of 18 characters");

                // Runs only when VanityUrl is non-empty, that is when VanityDomainFormat is set; a
                // null IsUrlAvailable fails here just as false does.
                this.RuleFor(a => a.IsUrlAvailable)
                    .Must(a => a.HasValue && a.Value).When(a => !string.IsNullOrWhiteSpace(a.VanityUrl)).WithMessage("Url must be available for use");
            }
        }
    }
}

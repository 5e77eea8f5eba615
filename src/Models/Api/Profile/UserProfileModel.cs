/*
 * Carries a user's profile between client and api as JSON with short keys, and checks edits with a
 * nested FluentValidation validator alongside data annotation length and email limits on the
 * properties. The validator requires a username, accepts a website only when blank or an absolute
 * http/https address, and demands a positive availability result whenever a username is present.
 * IsCheckingUrl never reaches JSON, while the nullable IsUrlAvailable keeps "not checked yet"
 * apart from "taken".
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using FluentValidation;
using NFTMarket.Customer.Web.Client.Business.Processors;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Profile;

public class UserProfileModel
{
    public class Validator : AbstractValidator<UserProfileModel>
    {
        public Validator()
        {
            // The format check is delegated to StringProcessor.IsValidUsername; with
            // FluentValidation's default cascade every failing step still reports, so an invalid
            // 20-character name gets both the format and length messages.
            RuleFor(a => a.Username)
                .NotNull().WithMessage("Username is required")
                .Must(StringProcessor.IsValidUsername).WithMessage("Username can only contain letters, numbers and hyphens. Cannot begin with a number and cannot end nor begin with a hyphen or space.")
                .MaximumLength(18).WithMessage("Maximum length of 18 characters");

            // Blank is allowed; any other value must parse as an absolute http or https URI.
            RuleFor(a => a.Website)
                .Must(a => Uri.TryCreate(a, UriKind.Absolute, out var outUri)
                    && (outUri.Scheme == Uri.UriSchemeHttp || outUri.Scheme == Uri.UriSchemeHttps))
                .When(a => string.IsNullOrWhiteSpace(a.Website) == false)
                .WithMessage("Please enter a valid http or https url");

            // Runs only when a username is entered, and passes only on true: a null value, meaning
            // no availability check has answered yet, fails the same as false.
            RuleFor(a => a.IsUrlAvailable)
                .Must(a => a.HasValue && a.Value)
                .When(a => string.IsNullOrWhiteSpace(a.Username) == false)
                .WithMessage("Url must be available for use");
        }
    }

    [JsonPropertyName("imw")]
    public bool IsMultiWallet { get; set; }  //marketing

    [JsonPropertyName("ifa")]
    public bool IsPrivezoArtist { get; set; }

    [JsonPropertyName("ifea")]
    public bool IsFeaturedArtist { get; set; }

    [JsonPropertyName("iunlo")]
    public bool IsUsernameLocked { get; set; }

    [JsonPropertyName("ibp")]
    public string ImageBlobProfile { get; set; }

    [JsonPropertyName("ibpe")]
    public string ImageBlobProfileExtension { get; set; }

    [JsonPropertyName("ibc")]
    public string ImageBlobCover { get; set; }

    /// <summary>
    /// These length and email attributes are separate from the nested Validator, so they apply only
    /// where data annotation validation is run.
    /// </summary>
    [JsonPropertyName("dn")]
    [StringLength(255)]
    public string DisplayName { get; set; }

    [JsonPropertyName("un")]
    public string Username { get; set; }

    /// <summary>
    /// The 3072 limit covers the plain description only; DescriptionHtml carries no length
    /// attribute.
    /// </summary>
    [JsonPropertyName("desc")]
    [StringLength(3072)]
    public string Description { get; set; }

    /// <summary>
    /// Description rendered as HTML, needs to be trimmed for textarea rendering
    /// </summary>
    [JsonPropertyName("deschtml")]
    public string DescriptionHtml { get; set; }

    [JsonPropertyName("em")]
    [EmailAddress]
    [StringLength(255)]
    public string Email { get; set; }

    [JsonPropertyName("soct")]
    [StringLength(255)]
    public string SocialTwitter { get; set; }

    [JsonPropertyName("soci")]
    [StringLength(255)]
    public string SocialInstagram { get; set; }

    [JsonPropertyName("socf")]
    [StringLength(255)]
    public string SocialFacebook { get; set; }

    [JsonPropertyName("socm")]
    [StringLength(255)]
    public string SocialMedium { get; set; }

    [JsonPropertyName("web")]
    [StringLength(255)]
    public string Website { get; set; }

    [JsonPropertyName("iuc")]
    public string ImageUrlCover { get; set; }

    [JsonPropertyName("iup")]
    public string ImageUrlProfile { get; set; }

    [JsonPropertyName("ibce")]
    public string ImageBlobCoverExtension { get; set; }

    [JsonPropertyName("icr")]
    public bool IsCreator { get; set; }

    [JsonPropertyName("qstyle")]
    public string QuesStyle { get; set; }

    [JsonPropertyName("qstart")]
    public string QuesHowGotStarted { get; set; }

    [JsonPropertyName("qmoti")]
    public string QuestWhatMotivatesYou { get; set; }

    [JsonPropertyName("notinew")]
    public bool IsGetNotificationsNews { get; set; }

    [JsonPropertyName("notiact")]
    public bool IsGetNotificationsActivity { get; set; }

    [JsonIgnore]
    public bool IsCheckingUrl { get; set; }  //not transfered to database, used for edit page to show validation on side

    /// <summary>
    /// Null means unchecked; the Validator rule above needs this to be true before a profile with a
    /// username passes.
    /// </summary>
    [JsonPropertyName("iua")]
    public bool? IsUrlAvailable { get; set; }
}

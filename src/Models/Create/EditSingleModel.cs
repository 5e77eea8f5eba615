/*
 * Holds the editable fields of a single NFT for the edit page, serialized with short JSON keys,
 * plus flags such as minted, deletable and burnable. A nested FluentValidation validator requires
 * the collection and NFT names, caps lengths and tag count, demands that every property row be
 * filled and bounds royalties. Properties start as an empty list so rows can be added without a
 * null check.
 */
using System.Text.Json.Serialization;
using FluentValidation;
using NFTMarket.Customer.Web.Shared.Enums;

namespace NFTMarket.Customer.Web.Shared.Models.Create;

/// <summary>
/// The model used with EditSingle.razor page, to add or remove attributes and single ERC721 or ERC1155, etc.
/// </summary>
public class EditSingleModel
{
    public class Validator : AbstractValidator<EditSingleModel>
    {
        public Validator()
        {
            RuleFor(a => a.CollectionName)
                .NotEmpty()
                .WithMessage("Required");

            // Only a length cap applies; a blank alt text passes.
            RuleFor(a => a.NftAltText)
                .MaximumLength(255)
                .WithMessage("Required");

            // A null tag list skips the rule; 21 tags fail, 20 pass.
            RuleFor(a => a.NftTags)
                .Must(a => a.Count <= 20)
                .When(a => a.NftTags != null)
                .WithMessage("Maximum 20 tags");

            RuleFor(a => a.NftName)
                .NotEmpty()
                .WithMessage("Required")
                .MaximumLength(45)
                .WithMessage("Enter a maximum of 45 characters");

            // Each row needs both a name and a value, so a list holding {prop "color", val ""}
            // fails; an empty or null list skips the rule.
            RuleFor(a => a.Properties)
                .Must(a => a.Any(prop => string.IsNullOrWhiteSpace(prop.Property) || string.IsNullOrWhiteSpace(prop.Value)) == false)
                .When(a => a.Properties != null && a.Properties.Any())
                .WithMessage("All properties need data");

            // Royalties must sit in 0 to 30 inclusive and fit ScalePrecision(2, 4): at most 2
            // decimals and 4 digits, so 12.5 passes and 12.345 fails. WithMessage replaces only
            // the ScalePrecision message; a range failure keeps FluentValidation's default text.
            RuleFor(a => a.Royalties)
                .InclusiveBetween(0, 30)
                .ScalePrecision(2, 4)
                .WithMessage("Royalties must be between 0 and 30 with max 2 decimal places");
        }
    }

    public class NftProperty
    {
        [JsonPropertyName("prop")]
        public string Property { get; set; }

        [JsonPropertyName("val")]
        public string Value { get; set; }
    }


    /// <summary>
    /// Starting with an empty list keeps the Properties rule skipped until rows are added.
    /// </summary>
    public EditSingleModel()
    {
        Properties = new List<NftProperty>();
    }

    [JsonPropertyName("nm")]
    public string NftName { get; set; }

    [JsonPropertyName("desc")]
    public string NftDescription { get; set; }

    [JsonPropertyName("alt")]
    public string NftAltText { get; set; }

    [JsonPropertyName("external")]
    [System.ComponentModel.DataAnnotations.Url]
    public string NftExternalLink { get; set; }

    [JsonPropertyName("tags")]
    public List<string> NftTags { get; set; }

    [JsonPropertyName("iunlock")]
    public bool IsUnlockableContent { get; set; }

    [JsonPropertyName("unlock")]
    public string UnlockableContent { get; set; }

    [JsonPropertyName("props")]
    public List<NftProperty> Properties { get; set; }

    [JsonPropertyName("isns")]
    public bool IsNsfw { get; set; }

    [JsonPropertyName("royal")]
    public decimal Royalties { get; set; }

    [JsonPropertyName("name")]
    public string CollectionName { get; set; }

    [JsonPropertyName("colid")]
    public long CollectionId { get; set; }

    [JsonPropertyName("id")]
    public string Guid { get; set; }

    [JsonPropertyName("blch")]
    public Blockchain Blockchain { get; set; }

    [JsonPropertyName("ilm")]
    public bool IsLataMinting { get; set; }

    [JsonPropertyName("icd")]
    public bool IsCanDelete { get; set; }

    [JsonPropertyName("icb")]
    public bool IsCanBurn { get; set; }

    [JsonPropertyName("imd")]
    public bool IsMinted { get; set; }
}

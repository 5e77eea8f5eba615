/*
 * Holds the state of a multi-step form for creating or editing a collection, serialized with
 * System.Text.Json under short keys, with FluentValidation rules nested inside each step model.
 * The outer model carries the current step, the edit and delete flags, the step models and a URL
 * that is written under key "id". The constructor creates both step models, so a new instance
 * never has a null step. Each step's Validator checks only its own model. The collection URL rule
 * hands its character check to StringProcessor.IsValidUsername.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using FluentValidation;
using NFTMarket.Customer.Web.Client.Business.Processors;
using NFTMarket.Customer.Web.Shared.Enums;
using NFTMarket.Customer.Web.Shared.Models.Login;

namespace NFTMarket.Customer.Web.Shared.Models.Create;

public class CreateCollectionModel
{
    public CreateCollectionModel()
    {
        Step1 = new Step1Model();
        Step3 = new Step3Model();
    }
    /// <summary>
    /// Marked JsonIgnore, so the step position is never serialized and reads back as 0 after a
    /// round trip.
    /// </summary>
    [JsonIgnore]
    public int CurrentStep { get; set; }
    [JsonPropertyName("id")]
    public string OriginalUrl { get; set; }
    [JsonPropertyName("ise")]
    public bool IsEditMode { get; set; }
    [JsonPropertyName("iscd")]
    public bool IsCanDelete { get; set; }
    
    [JsonPropertyName("s1")]
    public Step1Model Step1 { get; set; }
    
    [JsonPropertyName("s3")]
    public Step3Model Step3 { get; set; }

    /// <summary>
    /// The chain choice: either multi-chain or one named Blockchain.
    /// </summary>
    public class Step1Model
    {
        [JsonPropertyName("mul")]
        public bool? IsMultiChain { get; set; }
        [JsonPropertyName("ch")]
        public Blockchain? Blockchain { get; set; }
        
        public class Validator : AbstractValidator<Step1Model>
        {
            public Validator()
            {
                // The When uses "is false", so a null IsMultiChain skips the rule just as true
                // does; a chain is required only once multi-chain has been explicitly set to
                // false.
                RuleFor(a => a.Blockchain)
                    .NotNull()
                    .When(a => a.IsMultiChain is false)
                    .WithMessage("Select Chain");
            }
        }
    }

    public class Step3Model
    {
        //
        // Cover Art or Cover Banner
        //
        [JsonPropertyName("covbl")]
        public string? CoverArtBlobName { get; set; }
        
        [JsonPropertyName("covur")]
        public string? CoverArtUrl { get; set; }
        
        /// <summary>
        /// Like the avatar tracker below, this list is serialized but no rule in this file reads
        /// it.
        /// </summary>
        [JsonPropertyName("covtrck")]
        public List<string>? CoverArtSavedFilesTracker { get; set; }
        
        
        //
        // Avatar Image
        //
        [JsonPropertyName("avbl")]
        public string? AvatarBlobName { get; set; }
        
        [JsonPropertyName("avur")]
        public string? AvatarUrl { get; set; }
        
        [JsonPropertyName("avtrck")]
        public List<string>? AvatarUrlSavedFilesTracker { get; set; }
        
        
        // BASIC DETAILS
        
        // Max Size (Client Side)
        [JsonIgnore]
        public long NftMaxFileSize = 5242880;
        
        [JsonPropertyName("nm")]
        public string? Name { get; set; }
        
        [JsonPropertyName("des")]
        public string? Description { get; set; }
        
        // Validation on max 20 tags
        [JsonPropertyName("tags")]
        public List<string>? Tags { get; set; }
        
        /// <summary>
        /// EmailAddress and the Url attribute on Website are DataAnnotations, not FluentValidation,
        /// so the Validator below does not check them; a null value passes both.
        /// </summary>
        [JsonPropertyName("em")]
        [EmailAddress]
        public string? Email { get; set; }
        
        [JsonPropertyName("soctw")]
        public string? SocialTwitter { get; set; }
        
        [JsonPropertyName("socfb")]
        public string? SocialFacebook { get; set; }
        
        [JsonPropertyName("socd")]
        public string? SocialDiscord { get; set; }
        
        [JsonPropertyName("web")]
        [Url]
        public string? Website { get; set; }
        
        [JsonPropertyName("socmd")]
        public string? SocialMedium { get; set; }
        
        [JsonPropertyName("soctg")]
        public string? SocialTelegram { get; set; }
        
        [JsonPropertyName("socig")]
        public string? SocialInstagram { get; set; }

        [JsonPropertyName("nsf")]
        public bool IsNsfw { get; set; }

        /// <summary>
        /// Has no JsonPropertyName, so it is serialized under its own property name unless
        /// serializer options rename it.
        /// </summary>
        public decimal Royalties { get; set; }
        
        [JsonPropertyName("fimurl")]
        public string? CollectionUrl { get; set; }
        
        [JsonPropertyName("isuav")]
        public bool? IsUrlAvailable { get; set; }
        
        /// <summary>
        /// This flag and CollectionUrlToCheck are JsonIgnore, so they stay in memory and never
        /// travel in the payload.
        /// </summary>
        [JsonIgnore]
        public bool IsCheckingUrl { get; set; }
        
        [JsonIgnore]
        public string? CollectionUrlToCheck { get; set; }
        
        public class Validator : AbstractValidator<Step3Model>
        {
            public Validator()
            {
                // MaximumLength lets a null description pass; only text longer than 3072
                // characters fails.
                RuleFor(a => a.Description)
                    .MaximumLength(3072)
                    .WithMessage("Must be less than 3072 characters");
                
                RuleFor(a => a.Name)
                    .NotEmpty()
                    .WithMessage("Required")
                    .MaximumLength(45)
                    .WithMessage("Enter a maximum of 45 characters");
                
                // The When guard is needed because Count would throw on a null list; a null Tags
                // list therefore passes.
                RuleFor(a => a.Tags)
                    .Must(a => a.Count <= 20)
                    .When(a => a.Tags is not null)
                    .WithMessage("Maximum 20 tags");
                
                // Each WithMessage replaces the message only of the rule just before it, so an
                // out-of-range value such as 31 gets the library's default message.
                // ScalePrecision(2, 4) allows at most 2 decimals and 4 digits in total: 12.5 and
                // 30.00 pass, 12.345 fails.
                RuleFor(a => a.Royalties)
                    .InclusiveBetween(0, 30)
                    .ScalePrecision(2, 4)
                    .WithMessage("Royalties must be between 0 and 30 with max 2 decimal places");

                RuleFor(a => a.CoverArtBlobName)
                    .NotEmpty()
                    .WithMessage("The cover image is required");
                
                RuleFor(a => a.AvatarBlobName)
                    .NotEmpty()
                    .WithMessage("The avatar is required");
                
                // Availability is enforced only when a URL has been typed; with a blank URL a null
                // or false IsUrlAvailable is not reported here.
                RuleFor(a => a.IsUrlAvailable)
                    .Must(a => a is true)
                    .When(a => !string.IsNullOrWhiteSpace(a.CollectionUrl))
                    .WithMessage("Url must be available for use");
                
                // IsValidUsername rejects null or whitespace and any character outside letters,
                // digits and hyphens. For example, "my-art" passes, while "1art", "-art" and
                // "art-" fail.
                RuleFor(a => a.CollectionUrl)
                    .NotNull()
                    .NotEmpty()
                    .WithMessage("Collection Url is required")
                    .Must(StringProcessor.IsValidUsername)
                    .WithMessage("Collection Url can only contain letters, numbers and hyphens. Cannot begin with a number and cannot end nor begin with a hyphen or space.")
                    .MaximumLength(100)
                    .WithMessage("Maximum length of 100 characters");
            }
        }
    }
}

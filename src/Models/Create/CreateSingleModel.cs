/*
 * Holds the state of a step-by-step form for creating one NFT and, optionally, listing it for
 * sale. The root object holds one nested model per step, and each step has its own
 * FluentValidation validator. The constructor creates every step object up front, so callers can
 * set step fields without null checks. Short JSON property names keep the serialized state
 * compact; JsonIgnore members such as CurrentStep and the computed amounts are left out of it.
 * Step3 works out the file type and category from the uploaded blob name. Step5Listing turns a
 * fixed price and percentage fields into formatted fee, royalty and seller amounts, and converts
 * its date range to and from one string.
 */
using FluentValidation;
using NFTMarket.Customer.Web.Client.Business.Processors;
using NFTMarket.Customer.Web.Shared.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Create;

public class CreateSingleModel
{
    /// <summary>
    /// Every step object is created here, so Step1 through Step5Listing are non-null on a new
    /// instance. Step4.Properties and Step5Listing.ReservedForBuyers start as empty lists.
    /// Step5Listing starts as a fixed-price sale, which overrides the null default that
    /// IsSaleFixedPrice has when the step model is built alone.
    /// </summary>
    public CreateSingleModel()
    {
        Step1 = new Step1Model();
        Step3 = new Step3Model();
        Step4 = new Step4Model
        {
            Properties = new List<NftProperty>()
        };
        Step5Listing = new Step5ListingModel
        {
            ReservedForBuyers = new List<Wallet>(),
            IsSaleFixedPrice = true
        };
    }

    /// <summary>
    /// The short JSON names are the wire format of this state, so renaming one breaks reading of
    /// payloads written with the old name.
    /// </summary>
    [JsonPropertyName("iscll")]
    public bool IsCreateAndListLater { get; set; }

    /// <summary>
    /// Not serialized, so after a JSON round trip this is back to 0 and the caller must restore the
    /// current step itself.
    /// </summary>
    [JsonIgnore]
    public int CurrentStep { get; set; }

    [JsonPropertyName("s1")]
    public Step1Model Step1 { get; set; }
    [JsonPropertyName("s3")]
    public Step3Model Step3 { get; set; }
    [JsonPropertyName("s4")]
    public Step4Model Step4 { get; set; }
    [JsonPropertyName("s5")]
    public Step5ListingModel Step5Listing { get; set; }

    [JsonPropertyName("name")]
    public string CollectionName { get; set; }
    [JsonPropertyName("colid")]
    public long CollectionId { get; set; }

    /// <summary>
    /// Built from Step3.NftName and CollectionName each time it is read; a null in either one is
    /// rendered as nothing inside the sentence.
    /// </summary>
    [JsonIgnore]
    public string SocialMediaMessage => $"I just created a new NFT on Privezo NFT Marketplace named {Step3.NftName} in the {CollectionName} collection. Check it out!";

    [JsonPropertyName("id")]
    public string NftGuid { get; set; }

    public class Step1Model
    {
        [JsonPropertyName("ch")]
        public Blockchain? Blockchain { get; set; }

        public class Validator : AbstractValidator<Step1Model>
        {
            public Validator()
            {
                RuleFor(a => a.Blockchain).NotNull().WithMessage("Select Chain");
            }
        }
    }

    public class Step3Model
    {
        [JsonPropertyName("nftblb")]
        public string NftBlobName { get; set; }
        [JsonPropertyName("nfturl")]
        public string NftUrl { get; set; }
        [JsonPropertyName("nftrrck")]
        public List<string> NftSavedFilesTracker { get; set; }
        [JsonPropertyName("nftft")]
        public string NftFileType
        {
            get
            {
                string r = string.Empty;
                if (!string.IsNullOrWhiteSpace(NftBlobName))
                {
                    r = new FileInfo(NftBlobName).Extension;
                    if (!string.IsNullOrWhiteSpace(r) && r.StartsWith(".")) r = r.Remove(0, 1);
                }
                return r;
            }
        }

        [JsonPropertyName("nftpvblb")]
        public string NftPreviewBlobName { get; set; }
        [JsonPropertyName("nftpvurl")]
        public string NftPreviewUrl { get; set; }
        [JsonPropertyName("nftpvrrck")]
        public List<string> NftPreviewSavedFilesTracker { get; set; }
        [JsonPropertyName("nftpvft")]
        public string NftPreviewFileType
        {
            get
            {
                string r = string.Empty;
                if (!string.IsNullOrWhiteSpace(NftPreviewBlobName))
                {
                    r = new FileInfo(NftPreviewBlobName).Extension;
                    if (!string.IsNullOrWhiteSpace(r) && r.StartsWith(".")) r = r.Remove(0, 1);
                }
                return r;
            }
        }

        [JsonIgnore]
        public NftItemCategory Category
        {
            get
            {
                if (FileRules.FileTypesImage.Contains(NftFileType)) return NftItemCategory.Image;
                if (FileRules.FileTypesAudio.Contains(NftFileType)) return NftItemCategory.Audio;
                if (FileRules.FileTypesDocuments.Contains(NftFileType)) return NftItemCategory.Document;
                if (FileRules.FileTypesVideo.Contains(NftFileType)) return NftItemCategory.Video;
                return NftItemCategory.Other;
            }
        }

        [JsonPropertyName("nm")]
        public string NftName { get; set; }
        [JsonPropertyName("desc")]
        public string NftDescription { get; set; }
        [JsonPropertyName("alt")]
        public string NftAltText { get; set; }
        [JsonPropertyName("external")]
        [Url]
        public string NftExternalLink { get; set; }
        [JsonPropertyName("tags")]
        public List<string> NftTags { get; set; }

        [JsonPropertyName("stkc")]
        public string NftStellarTokenCode { get; set; }

        [JsonIgnore]
        public long NftMaxFileSize { get; set; } = 314_572_800 / 10;

        public class Validator : AbstractValidator<Step3Model>
        {
            public Validator()
            {
                // NftTags is null on a new model, so the count check runs only once a list exists.
                // Up to 20 tags pass and 21 fail.
                RuleFor(a => a.NftTags).Must(a => a.Count <= 20).When(a => a.NftTags != null).WithMessage("Maximum 20 tags");
                RuleFor(a => a.NftBlobName).NotEmpty().WithMessage($"The NFT file is required");

                // MaximumLength(4) accepts up to four characters, so a four-character code passes.
                // The three checks run in sequence under FluentValidation's default cascade, so
                // more than one message can be reported for the same value.
                RuleFor(a => a.NftStellarTokenCode)
                    .NotEmpty().WithMessage($"The token code is required")
                    .MaximumLength(4).WithMessage("Token code must be shorter than 4 characters")
                    .Must(StringProcessor.IsAlphanumberic).WithMessage($"Token code can only contain letters and numbers");

                RuleFor(a => a.NftName)
                    .NotEmpty().WithMessage("Required")
                    .MaximumLength(45).WithMessage("Enter a maximum of 45 characters");
            }
        }
    }

    public class Step4Model
    {
        [JsonPropertyName("copytype")]
        public HowManyCopiesEnum? HowManyCopies { get; set; }
        [JsonPropertyName("wen")]
        public MintWhenEnum? MintWhen { get; set; }
        [JsonPropertyName("iunlock")]
        public bool IsUnlockableContent { get; set; }
        [JsonPropertyName("unlock")]
        public string UnlockableContent { get; set; }
        [JsonPropertyName("props")]
        public List<NftProperty> Properties { get; set; }
        [JsonPropertyName("isns")]
        public bool IsNsfw { get; set; }
        [JsonPropertyName("cops")]
        public int Copies { get; set; }
        [JsonPropertyName("royal")]
        public decimal Royalties { get; set; }

        public class Validator : AbstractValidator<Step4Model>
        {
            public Validator()
            {
                // Runs only when at least one property row exists. Every row must then have a
                // non-blank Property and a non-blank Value; a single row with a blank Value fails
                // the whole list.
                RuleFor(a => a.Properties).Must(a => !a.Any(prop => string.IsNullOrWhiteSpace(prop.Property) || string.IsNullOrWhiteSpace(prop.Value))).When(a => a.Properties != null && a.Properties.Any()).WithMessage("All properties need data");
                // Copies is checked only for Multiple. With Multiple, a value of 1 fails and 2
                // passes. With Single, any Copies value is accepted.
                RuleFor(a => a.Copies).GreaterThan(1).When(a => a.HowManyCopies == HowManyCopiesEnum.Multiple).WithMessage("Enter a value greater than 1");
                // ScalePrecision(2, 4) allows at most two decimal places and four digits in total.
                // So 30.00 and 12.5 pass, 12.345 fails on scale, and 30.01 fails the inclusive 0
                // to 30 range.
                RuleFor(a => a.Royalties).InclusiveBetween(0m, 30m).ScalePrecision(2, 4).WithMessage("Royalties must be between 0 and 30 with max 2 decimal places");
                RuleFor(a => a.HowManyCopies).NotNull().IsInEnum().WithMessage("Choosing how many copies are required above");
                RuleFor(a => a.MintWhen).NotNull().IsInEnum().WithMessage("Choosing when to mint is required");
            }
        }

        /// <summary>
        /// The numeric order of these members matters to IsInEnum and to any integer form of them
        /// that is stored.
        /// </summary>
        public enum HowManyCopiesEnum
        {
            Single,
            Multiple
        }
        public enum MintWhenEnum
        {
            Lata,
            Now
        }
    }

    public class Step5ListingModel
    {
        /// <summary>
        /// Used with the invariant culture for both formatting and parsing: abbreviated month name,
        /// two-digit day, four-digit year, a comma, then a 12-hour hour without padding, two-digit
        /// minutes and an AM/PM marker. The getter and setter of Duration must keep using this same
        /// pattern.
        /// </summary>
        private const string DateFormatFromClient = "MMM dd yyyy, h:mm tt";

        [JsonPropertyName("ilsa")]
        public bool IsListingStandalone { get; set; }
        [JsonPropertyName("cnt")]
        public int NumberToBeSold { get; set; }
        [JsonPropertyName("cntori")]
        public int NumberToBeSoldOriginal { get; set; }
        [JsonPropertyName("cntown")]
        public int NumberOwned { get; set; }

        [JsonPropertyName("royal")]
        public decimal Royalties { get; set; }
        [JsonIgnore]
        public decimal RoyaltiesAmount
        {
            get
            {
                decimal r = 0;
                if (IsSaleFixedPrice is not null && IsSaleFixedPrice.Value && FixedPrice is not null && !IsCreator)
                    r = FixedPrice.Value * (Royalties / 100);

                return r;
            }
        }
        [JsonIgnore]
        public string RoyaltiesAmountFormatted
        {
            get 
            { 
                // Zero and negative amounts give an empty string rather than a formatted zero.
                if(RoyaltiesAmount > 0) 
                    return RoyaltiesAmount.ToString(CurrencyFormat); 
                return string.Empty;
            }
        }

        [JsonPropertyName("nm")]
        public string NftName { get; set; }
        [JsonPropertyName("name")]
        public string CollectionName { get; set; }
        [JsonPropertyName("uid")]
        public string ListingGuid { get; set; }
        [JsonPropertyName("nfuid")]
        public string NftGuid { get; set; }

        [JsonPropertyName("isfixed")]
        public bool? IsSaleFixedPrice { get; set; } = null;
        [JsonPropertyName("isoffer")]
        public bool? IsSaleOffers { get; set; } = null;
        [JsonPropertyName("ltype")]
        public string ListingTypeVal { get; set; }

        [JsonPropertyName("iaac")]
        public bool IsAcceptAdditionalCurrency { get; set; }
        [JsonPropertyName("accfimi")]
        public bool IsAcceptPrivezo { get; set; }
        [JsonPropertyName("accmatic")]
        public bool IsAcceptMatic { get; set; }
        [JsonPropertyName("acceth")]
        public bool IsAcceptEth { get; set; }
        [JsonPropertyName("accxlm")]
        public bool IsAcceptXlm { get; set; }

        [JsonPropertyName("reserved")]
        public bool IsReservedForBuyer { get; set; }
        [JsonPropertyName("dateres")]
        public bool IsSpecifyListingDates { get; set; }
        [JsonPropertyName("resbuys")]
        public List<Wallet> ReservedForBuyers { get; set; }
        [JsonIgnore]
        public List<string> ReservedForBuyersCache { get; set; }

        [JsonPropertyName("dates")]
        public string Duration
        {
            get
            {
                if(DurationEnd is not null && DurationStart is not null)
                    _duration = DurationStart.Value.ToString(DateFormatFromClient, CultureInfo.InvariantCulture) + " - " + DurationEnd.Value.ToString(DateFormatFromClient, CultureInfo.InvariantCulture);
                else
                    _duration = string.Empty;

                return _duration;
            }
            set
            {
                // A null value clears both dates, so assigning null is a way to clear the range.
                if (value == null)
                {
                    ResetDates();
                    return;
                }

                var dates = value.Split(" - ", StringSplitOptions.None);
                // The value must split into exactly two parts on " - ". An empty string or a
                // single date gives one part, and "a - b - c" gives three, so each of these clears
                // both dates.
                if (dates.Length != 2)
                {
                    ResetDates();
                    return;
                }

                // The first part becomes DurationStart and the second becomes DurationEnd.
                var start = dates[0];
                var end = dates[1];
                var culture = CultureInfo.InvariantCulture;
                try
                {
                    bool allGood = true;

                    // AssumeLocal treats the parsed times as local time, which matches the
                    // DateTime.Now comparison in the validator.
                    if (DateTime.TryParseExact(start, DateFormatFromClient, culture, DateTimeStyles.AssumeLocal, out DateTime startDate))
                        DurationStart = startDate;
                    else
                        allGood = false;

                    if (DateTime.TryParseExact(end, DateFormatFromClient, culture, DateTimeStyles.AssumeLocal, out DateTime endDate))
                        DurationEnd = endDate;
                    else
                        allGood = false;

                    // If either date fails to parse, both are cleared, including one that was
                    // already assigned above, so the range is never left half set. The setter
                    // clears the dates whenever its input can't be used. The outcome therefore
                    // depends on whether it runs before or after the "start" and "end" JSON
                    // properties are applied.
                    if(!allGood)
                        ResetDates();
                }
                catch (Exception)
                {
                    ResetDates();
                }
            }
        }
        private string _duration;
        /// <summary>
        /// Clears both dates and the cached string together, keeping them consistent.
        /// </summary>
        private void ResetDates()
        {
            DurationStart = null;
            DurationEnd = null;
            _duration = string.Empty;
        }
        [JsonPropertyName("start")]
        public DateTime? DurationStart { get; set; }
        [JsonPropertyName("end")]
        public DateTime? DurationEnd { get; set; }

        [JsonPropertyName("fp")]
        public decimal? FixedPrice { get; set; }
        [JsonPropertyName("rp")]
        public decimal? OfferReservePrice { get; set; }

        [JsonPropertyName("ch")]
        public Blockchain? Blockchain { get; set; } = null;

        [JsonPropertyName("il")]
        public bool IsForSale { get; set; }
        [JsonPropertyName("ilo")]
        public bool IsForSaleOriginal { get; set; }
        [JsonPropertyName("imi")]
        public bool IsMinted { get; set; }

        [JsonPropertyName("tok")]
        public string TokenId { get; set; }
        [JsonPropertyName("chsh")]
        public string StellarClaimableTransaction { get; set; }
        [JsonPropertyName("fe")]
        public decimal ServiceFeePercentage { get; set; }
        [JsonIgnore]
        public string CurrencyFormat 
        { 
            get 
            { 
                string format = "###.#######";
                switch (Blockchain)
                {
                    case Enums.Blockchain.Stellar:
                        format += " XLM";
                        break;
                    case Enums.Blockchain.Ethereum:
                        format += " ETH";
                        break;
                    case Enums.Blockchain.Polygon:
                        format += " MATIC";
                        break;
                    case Enums.Blockchain.BuyersChoice:
                        format = "US$" + format;
                        break;
                }
                return format;
            } 
        }
        [JsonIgnore]
        public decimal ServiceFeeAmount
        {
            get
            {
                decimal r = 0;
                if (IsSaleFixedPrice is not null && IsSaleFixedPrice.Value && FixedPrice is not null)
                    r = FixedPrice.Value * (ServiceFeePercentage / 100);

                return r;
            }
        }
        [JsonIgnore]
        public string ServiceFeeAmountFormatted
        {
            get
            {
                if (ServiceFeeAmount > 0)
                    return ServiceFeeAmount.ToString(CurrencyFormat);
                return string.Empty;
            }
        }
        [JsonIgnore]
        public string SellerReceiveFormatted
        {
            get
            {
                // Subtracts the service fee and the royalty from the price, but not the second fee
                // percentage below. With FixedPrice 100, a 2.5 percent fee, 10 percent royalties
                // and a buyer who is not the creator, the result is 100 - 2.5 - 10 = 87.5. When
                // the sale is not fixed-price, both deductions are 0 and the full price is shown.
                // A null price, or a net of exactly 0, gives an empty string.
                decimal send = FixedPrice != null ? FixedPrice.Value - ServiceFeeAmount - RoyaltiesAmount : 0;
                if (send == 0)
                    return string.Empty;
                return send.ToString(CurrencyFormat);
            }
        }

        [JsonPropertyName("fefim")]
        public decimal ServiceFeeReceivePrivezoPercentage { get; set; }
        [JsonIgnore]
        public decimal ServiceFeeReceivePrivezoAmount
        {
            get
            {
                decimal r = 0;
                if (IsSaleFixedPrice is not null && IsSaleFixedPrice.Value && FixedPrice is not null)
                    r = FixedPrice.Value * (ServiceFeeReceivePrivezoPercentage / 100);

                return r;
            }
        }
        [JsonIgnore]
        public string ServiceFeeReceivePrivezoAmountFormatted
        {
            get
            {
                if (ServiceFeeReceivePrivezoAmount > 0)
                    return ServiceFeeReceivePrivezoAmount.ToString(CurrencyFormat);
                return string.Empty;
            }
        }


        [JsonPropertyName("ict")]
        public bool IsCreator { get; set; } = false;
        [JsonPropertyName("ihs")]
        public bool IsHasSale { get; set; }

        public class Validator : AbstractValidator<Step5ListingModel>
        {
            public Validator()
            {
                // Both quantity rules apply only when the item is for sale and IsHasSale is false.
                // For example, with NumberOwned at 3, listing 4 fails the second rule and listing
                // 0 fails the first.
                RuleFor(a => a.NumberToBeSold).GreaterThan(0).When(a => a.IsForSale && !a.IsHasSale).WithMessage("Must be greater than 0");
                RuleFor(a => a.NumberToBeSold).LessThanOrEqualTo(a => a.NumberOwned).When(a => a.IsForSale && !a.IsHasSale).WithMessage("You cannot list more items than you own");

                RuleFor(a => a.Blockchain).NotNull().When(a => a.IsListingStandalone).WithMessage("Blockchain required");

                // A listing type is needed only when neither sale flag is true; a null flag counts
                // the same as false here.
                RuleFor(a => a.ListingTypeVal).NotNull().When(a => a.IsSaleFixedPrice != true && a.IsSaleOffers != true).WithMessage("Choose a listing type");
                // Checked only when the list has entries. Any entry with a blank Address fails the
                // whole list.
                RuleFor(a => a.ReservedForBuyers)
                    .Must(a =>
                    {
                        return !a.Any(prop => string.IsNullOrWhiteSpace(prop.Address));
                    })
                    .When(a => a.ReservedForBuyers != null && a.ReservedForBuyers.Any())
                    .WithMessage("Enter or remove empty addresses");

                // When covers the whole chain before it, so a null price on a non-fixed sale is
                // never reported. On a fixed-price sale, this general rule and the chain-specific
                // minimum below both run. A price of 0 on Stellar therefore produces two messages.
                RuleFor(a => a.FixedPrice).NotNull().GreaterThan(0).When(a => a.IsSaleFixedPrice == true).WithMessage($"Enter a valid price");
                RuleFor(a => a.FixedPrice).NotNull().GreaterThanOrEqualTo(5).When(a => a.IsSaleFixedPrice == true && a.Blockchain == Enums.Blockchain.BuyersChoice).WithMessage("Must be 5 or greater");
                RuleFor(a => a.FixedPrice).NotNull().GreaterThanOrEqualTo(5).When(a => a.IsSaleFixedPrice == true && a.Blockchain == Enums.Blockchain.Stellar).WithMessage("Must be 5 or greater");
                // The minimums depend on the chain: 5 for BuyersChoice and Stellar, 0.005 for
                // Ethereum, and 10 for Polygon. A chain that isn't listed is checked only for
                // being greater than 0.
                RuleFor(a => a.FixedPrice).NotNull().GreaterThanOrEqualTo(0.005m).When(a => a.IsSaleFixedPrice == true && a.Blockchain == Enums.Blockchain.Ethereum).WithMessage("Must be 0.005 or greater");
                RuleFor(a => a.FixedPrice).NotNull().GreaterThanOrEqualTo(10).When(a => a.IsSaleFixedPrice == true && a.Blockchain == Enums.Blockchain.Polygon).WithMessage("Must be 10 or greater");
                RuleFor(a => a.OfferReservePrice).NotNull().GreaterThan(0).When(a => a.IsSaleOffers == true).WithMessage($"Enter a valid price");
                RuleFor(a => a.DurationStart).NotNull().When(a => a.IsSpecifyListingDates).WithMessage($"Duration is required");
                RuleFor(a => a.DurationEnd).NotNull().When(a => a.IsSpecifyListingDates).WithMessage($"Duration is required");
                // Compares against the local clock at the moment of validation, so an end time
                // that passed while the form was open fails on the next check. A null end also
                // fails here, because a comparison with null is false, so it is reported alongside
                // the NotNull message.
                RuleFor(a => a.DurationEnd).Must(a => a > DateTime.Now).When(a => a.IsSpecifyListingDates).WithMessage($"End date must be after now");
                RuleFor(a => a.Duration).NotNull().When(a => a.IsSpecifyListingDates).WithMessage($"Duration is required");
            }
        }
    }

    /// <summary>
    /// Checks only CollectionName. The step models aren't attached here, so each step has to be
    /// validated with its own Validator.
    /// </summary>
    public class Validator : AbstractValidator<CreateSingleModel>
    {
        public Validator()
        {
            RuleFor(a => a.CollectionName).NotEmpty().WithMessage("Required");
        }
    }

    /// <summary>
    /// Both fields must be non-blank to pass the Step4 properties rule.
    /// </summary>
    public class NftProperty
    {
        [JsonPropertyName("prop")]
        public string Property { get; set; }
        [JsonPropertyName("val")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Address must be non-blank to pass the reserved-buyers rule in Step5ListingModel.
    /// </summary>
    public class Wallet
    {
        [JsonPropertyName("add")]
        public string Address { get; set; }
    }
}

/*
 * Checks the single-NFT mint form: the whole-model and step validators, the file type and category
 * derived from the uploaded blob name, the token code and tag rules, the edit form validator, the
 * accepted file lists and the CSS classes of the mint progress steps. ValidModel builds a model
 * that passes every step, and tests change it to trigger one rule at a time. Several asserts
 * compare full error lists, so they also pin the order in which the validators report.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using NFTMarket.Customer.Web.Shared.Models.Create;
using Xunit;
using static NFTMarket.Customer.Web.Shared.Models.Create.CreateSingleModel;

namespace NFTMarket.Customer.Web.Shared.Tests;

public class CreateSingleTests
{
    /// <summary>
    /// The Stellar chain, a three-letter token code, a png file, a single copy minted now and a
    /// royalty of 10 make every step pass.
    /// </summary>
    private static CreateSingleModel ValidModel()
    {
        var model = new CreateSingleModel { CollectionName = "Skies" };
        model.Step1.Blockchain = Blockchain.Stellar;
        model.Step3.NftBlobName = "sunset.png";
        model.Step3.NftName = "Sunset";
        model.Step3.NftStellarTokenCode = "SUN";
        model.Step4.HowManyCopies = Step4Model.HowManyCopiesEnum.Single;
        model.Step4.MintWhen = Step4Model.MintWhenEnum.Now;
        model.Step4.Royalties = 10;
        return model;
    }

    [Fact]
    public void CreateSingle_ValidatesEachStepAndTellsTheFileKind()
    {
        var model = ValidModel();

        Assert.True(new CreateSingleModel.Validator().Validate(model).IsValid);
        Assert.True(new Step1Model.Validator().Validate(model.Step1).IsValid);
        Assert.True(new Step3Model.Validator().Validate(model.Step3).IsValid);
        Assert.True(new Step4Model.Validator().Validate(model.Step4).IsValid);
        // NftFileType is the text after the dot in NftBlobName, and Category follows from it.
        Assert.Equal("png", model.Step3.NftFileType);
        Assert.Equal(NftItemCategory.Image, model.Step3.Category);
        // The share text names both the NFT and its collection.
        Assert.EndsWith("named Sunset in the Skies collection. Check it out!", model.SocialMediaMessage);

        var empty = new CreateSingleModel();
        // An empty model fails the whole-model validator once with Required, and step 1 once with
        // Select Chain.
        Assert.Equal("Required", Assert.Single(new CreateSingleModel.Validator().Validate(empty).Errors).ErrorMessage);
        Assert.Equal("Select Chain", Assert.Single(new Step1Model.Validator().Validate(empty.Step1).Errors).ErrorMessage);
    }

    /// <summary>
    /// Extension matching is case-sensitive: PNG keeps its case as the file type but gives Other. A
    /// name without a dot gives an empty type and Other.
    /// </summary>
    [Theory]
    [InlineData("song.mp3", "mp3", NftItemCategory.Audio)]
    [InlineData("clip.webm", "webm", NftItemCategory.Video)]
    [InlineData("paper.pdf", "pdf", NftItemCategory.Document)]
    [InlineData("logo.svg", "svg", NftItemCategory.Image)]
    [InlineData("SUNSET.PNG", "PNG", NftItemCategory.Other)]
    [InlineData("noextension", "", NftItemCategory.Other)]
    public void CreateSingle_CategoryFollowsTheFileExtension(string blobName, string fileType, NftItemCategory category)
    {
        var step3 = new Step3Model { NftBlobName = blobName };

        Assert.Equal(fileType, step3.NftFileType);
        Assert.Equal(category, step3.Category);
    }

    /// <summary>
    /// An empty code, a five-character code and a hyphen each break a different rule. Contains is
    /// used because other rules may fire too.
    /// </summary>
    [Theory]
    [InlineData("", "The token code is required")]
    [InlineData("SUNNY", "Token code must be shorter than 4 characters")]
    [InlineData("S-N", "Token code can only contain letters and numbers")]
    public void CreateSingle_TokenCodeRules(string tokenCode, string message)
    {
        var step3 = ValidModel().Step3;
        step3.NftStellarTokenCode = tokenCode;

        Assert.Contains(new Step3Model.Validator().Validate(step3).Errors, e => e.ErrorMessage == message);
    }

    [Fact]
    public void CreateSingle_Step3ReportsMissingFileNameAndTooManyTags()
    {
        var step3 = ValidModel().Step3;
        step3.NftBlobName = null;
        step3.NftName = new string('a', 46);
        step3.NftTags = Enumerable.Range(0, 21).Select(i => $"t{i}").ToList();

        // Errors come in rule order: tags, then the missing file, then the 46-character name
        // against the limit of 45.
        Assert.Equal(
            new[] { "Maximum 20 tags", "The NFT file is required", "Enter a maximum of 45 characters" },
            new Step3Model.Validator().Validate(step3).Errors.Select(e => e.ErrorMessage));
    }

    [Fact]
    public void CreateSingle_Step4ReportsEachBrokenRule()
    {
        // Each field breaks one rule: a blank property value, Multiple with only one copy, a
        // royalty with three decimals, and an undefined MintWhen value of 9.
        var step4 = new Step4Model
        {
            Properties = new List<NftProperty> { new() { Property = "Mood", Value = " " } },
            HowManyCopies = Step4Model.HowManyCopiesEnum.Multiple,
            Copies = 1,
            Royalties = 12.345m,
            MintWhen = (Step4Model.MintWhenEnum)9
        };

        Assert.Equal(
            new[] { "All properties need data", "Enter a value greater than 1", "Royalties must be between 0 and 30 with max 2 decimal places", "Choosing when to mint is required" },
            new Step4Model.Validator().Validate(step4).Errors.Select(e => e.ErrorMessage));

        // An undefined HowManyCopies gets its own message, and a null MintWhen gets the library's
        // default not-empty wording. Skip(2) passes over the properties and royalties errors,
        // which are still broken.
        step4.HowManyCopies = (Step4Model.HowManyCopiesEnum)5;
        step4.MintWhen = null;
        Assert.Equal(
            new[] { ("HowManyCopies", "Choosing how many copies are required above"), ("MintWhen", "'Mint When' must not be empty.") },
            new Step4Model.Validator().Validate(step4).Errors.Skip(2).Select(e => (e.PropertyName, e.ErrorMessage)));
    }

    [Fact]
    public void EditNft_ValidatesTheEditForm()
    {
        var validator = new EditSingleModel.Validator();
        // A royalty of exactly 30 is accepted.
        var model = new EditSingleModel { CollectionName = "Skies", NftName = "Sunset", Royalties = 30m };

        Assert.True(validator.Validate(model).IsValid);

        model.CollectionName = "";
        model.NftTags = Enumerable.Range(0, 21).Select(i => $"t{i}").ToList();
        model.Properties.Add(new EditSingleModel.NftProperty { Property = "", Value = "Calm" });
        model.Royalties = 12.345m;

        // A blank collection name, 21 tags, a property with no name and a royalty with three
        // decimals fail in this order.
        Assert.Equal(
            new[] { ("CollectionName", "Required"), ("NftTags", "Maximum 20 tags"), ("Properties", "All properties need data"), ("Royalties", "Royalties must be between 0 and 30 with max 2 decimal places") },
            validator.Validate(model).Errors.Select(e => (e.PropertyName, e.ErrorMessage)));
    }

    [Fact]
    public void FilePickers_ListTheAcceptedTypes()
    {
        // The full list adds video, audio and pdf types to the image list. Animation covers only
        // mp4 and webm.
        Assert.Equal(".gif, .jpg, .jpeg, .png, .webp, .svg, .mp4, .webm, .mp3, .ogg, .wav, .pdf", FileRules.FileTypesString);
        Assert.Equal(".gif, .jpg, .jpeg, .png, .webp, .svg", FileRules.FileTypesImagesString);
        Assert.Equal(new[] { "mp4", "webm" }, FileRules.FileTypesAnimation);
    }

    /// <summary>
    /// Image types need no cover, with or without a leading dot, while mp4 does. Matching is
    /// case-sensitive, so PNG needs a cover. Empty and null need none.
    /// </summary>
    [Theory]
    [InlineData(".png", false)]
    [InlineData("svg", false)]
    [InlineData("PNG", true)]
    [InlineData(".mp4", true)]
    [InlineData("", false)]
    [InlineData(null, false)]
    public void FilePickers_OnlyNonImagesNeedACover(string fileType, bool expected)
    {
        Assert.Equal(expected, FileRules.IsNeedsCoverImage(fileType));
    }

    /// <summary>
    /// The class is empty while the running flag is null, current while running but not done, and
    /// done once the done flag is set, whatever the running flag.
    /// </summary>
    [Theory]
    [InlineData(null, false, "")]
    [InlineData(true, false, "current")]
    [InlineData(true, true, "done")]
    [InlineData(false, true, "done")]
    public void MintProgress_CssFollowsRunningAndDone(bool? running, bool done, string css)
    {
        var steps = new MintSteps
        {
            IsSavingData = running, IsSavingDataDone = done,
            IsCompletingMint = running, IsCompletingMintDone = done,
            IsWaitingOnWalletConfirmation = running, IsWaitingOnWalletConfirmationDone = done
        };

        // All three steps follow the same rule.
        Assert.Equal(new[] { css, css, css }, new[] { steps.IsSavingDataCss, steps.IsCompletingMintCss, steps.IsWaitingOnWalletConfirmationCss });
    }
}

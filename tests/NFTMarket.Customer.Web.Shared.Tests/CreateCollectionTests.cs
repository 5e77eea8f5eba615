/*
 * Checks the create-collection validators: the step 3 details form with its required fields, tag
 * limit, royalty range and URL rules, and the step 1 chain choice. ValidStep3 returns a form that
 * passes, and each test changes one field of it so that any error can be traced to that field. The
 * URL cases check only the message text, not which property carries it.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using NFTMarket.Customer.Web.Shared.Models.Create;
using Xunit;

namespace NFTMarket.Customer.Web.Shared.Tests;

public class CreateCollectionTests
{
    /// <summary>
    /// Every rule is met here: a royalty of 12.5 lies within 0 to 30 with two decimals, and skies-2
    /// is a well-formed URL with availability confirmed.
    /// </summary>
    private static CreateCollectionModel.Step3Model ValidStep3() => new()
    {
        Name = "Skies",
        Description = "Evening skies",
        Tags = new List<string> { "sky" },
        Royalties = 12.5m,
        CoverArtBlobName = "cover.png",
        AvatarBlobName = "avatar.png",
        CollectionUrl = "skies-2",
        IsUrlAvailable = true
    };

    [Fact]
    public void CreateCollection_AcceptsAFilledFormAndReportsEachMissingPart()
    {
        var validator = new CreateCollectionModel.Step3Model.Validator();
        // A fresh Step3 with 21 tags, so that the tag rule fails along with the required fields.
        var empty = new CreateCollectionModel().Step3;
        empty.Tags = Enumerable.Range(0, 21).Select(i => $"tag{i}").ToList();

        Assert.True(validator.Validate(ValidStep3()).IsValid);
        // Distinct is used because one property may raise several errors, and the expected order
        // is rule order. Description does not appear in the list.
        Assert.Equal(
            new[] { "Name", "Tags", "CoverArtBlobName", "AvatarBlobName", "CollectionUrl" },
            validator.Validate(empty).Errors.Select(e => e.PropertyName).Distinct());
    }

    /// <summary>
    /// A chain is needed only when IsMultiChain is false. Null is treated like true.
    /// </summary>
    [Theory]
    [InlineData(false, null, false)]
    [InlineData(false, Blockchain.Polygon, true)]
    [InlineData(null, null, true)]
    [InlineData(true, null, true)]
    public void CreateCollection_NeedsAChainOnlyWhenNotMultiChain(bool? isMultiChain, Blockchain? chain, bool valid)
    {
        var result = new CreateCollectionModel.Step1Model.Validator()
            .Validate(new CreateCollectionModel.Step1Model { IsMultiChain = isMultiChain, Blockchain = chain });

        Assert.Equal(valid, result.IsValid);
        // When the step fails, Select Chain is its only failure.
        if (!valid) Assert.Equal("Select Chain", Assert.Single(result.Errors).ErrorMessage);
    }

    /// <summary>
    /// 0 and 30.00 pass, while 12.345 has three decimals and 31 is above the range. Any error sits
    /// on Royalties alone.
    /// </summary>
    [Theory]
    [InlineData("30.00", true)]
    [InlineData("0", true)]
    [InlineData("12.345", false)]
    [InlineData("31", false)]
    public void CreateCollection_RoyaltiesAreZeroToThirtyWithTwoDecimals(string royalties, bool valid)
    {
        var model = ValidStep3();
        model.Royalties = decimal.Parse(royalties);

        var result = new CreateCollectionModel.Step3Model.Validator().Validate(model);

        Assert.Equal(valid, result.IsValid);
        Assert.All(result.Errors, e => Assert.Equal("Royalties", e.PropertyName));
    }

    /// <summary>
    /// An empty URL, a leading digit and a trailing hyphen each fail the format rule. A well-formed
    /// URL whose availability is null or false fails with the availability message.
    /// </summary>
    [Theory]
    [InlineData("", true, "Collection Url is required")]
    [InlineData("2skies", true, "Collection Url can only contain letters, numbers and hyphens. Cannot begin with a number and cannot end nor begin with a hyphen or space.")]
    [InlineData("skies-", true, "Collection Url can only contain letters, numbers and hyphens. Cannot begin with a number and cannot end nor begin with a hyphen or space.")]
    [InlineData("skies", null, "Url must be available for use")]
    [InlineData("skies", false, "Url must be available for use")]
    public void CreateCollection_UrlMustBeValidAndAvailable(string url, bool? isAvailable, string message)
    {
        var model = ValidStep3();
        model.CollectionUrl = url;
        model.IsUrlAvailable = isAvailable;

        var result = new CreateCollectionModel.Step3Model.Validator().Validate(model);

        Assert.Contains(result.Errors, e => e.ErrorMessage == message);
    }
}

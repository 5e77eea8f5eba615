/*
 * Checks the sign-in and profile models: the wallet login validator, how a login result decides
 * success, the profile editor's username, website and availability rules, and how a vanity URL is
 * built. Each test builds a model directly, runs its nested Validator and compares property names
 * and messages, often as an ordered list, so rule order inside the validators matters. The
 * username and vanity cases pin exact message texts, so any rewording of a message breaks them.
 */
using NFTMarket.Customer.Web.Shared.Constants;
using NFTMarket.Customer.Web.Shared.Models.Api.Authentication;
using NFTMarket.Customer.Web.Shared.Models.Api.Nfts;
using NFTMarket.Customer.Web.Shared.Models.Api.Profile;
using Xunit;

namespace NFTMarket.Customer.Web.Shared.Tests;

public class AccountTests
{
    [Fact]
    public void WalletSignIn_NeedsPublicKeyAndSignature()
    {
        var validator = new ChainLoginModel.Validator();

        // Empty and whitespace-only values both count as missing. The expected pairs follow rule
        // order, PublicKey then Signature.
        var result = validator.Validate(new ChainLoginModel { PublicKey = "", Signature = " " });

        Assert.Equal(new[] { ("PublicKey", "Required"), ("Signature", "Required") },
            result.Errors.Select(e => (e.PropertyName, e.ErrorMessage)));
        Assert.True(validator.Validate(new ChainLoginModel { PublicKey = "GABC", Signature = "c2ln" }).IsValid);
        // Only a prefix of one sign-in prompt and a fragment of the other are checked.
        Assert.StartsWith("Click \"Sign\" below to sign in", Messages.SignatureMetaMask);
        Assert.Contains("Click \"Confirm\" below to sign in", Messages.SignatureStellar);
    }

    /// <summary>
    /// Successful is true when Error is null or whitespace, and false when it holds any text.
    /// </summary>
    [Theory]
    [InlineData(null, true)]
    [InlineData("  ", true)]
    [InlineData("Bad signature", false)]
    public void LoginResult_IsSuccessfulOnlyWithoutErrorText(string error, bool expected)
    {
        Assert.Equal(expected, new LoginResult { Error = error }.Successful);
    }

    [Fact]
    public void ProfileEdit_ChecksWebsiteAndAvailability()
    {
        var validator = new UserProfileModel.Validator();

        // This username is exactly 18 characters (6 + 1 + 11), the longest accepted.
        // IsUrlAvailable must be true for the profile to pass.
        var valid = new UserProfileModel { Username = "artist-123456789ab", Website = "https://example.com", IsUrlAvailable = true };
        // A website without a scheme fails, and leaving IsUrlAvailable unset adds an availability
        // error, in that order.
        var result = validator.Validate(new UserProfileModel { Username = "artist", Website = "example.com" });

        Assert.True(validator.Validate(valid).IsValid);
        Assert.Equal(new[] { ("Website", "Please enter a valid http or https url"), ("IsUrlAvailable", "Url must be available for use") },
            result.Errors.Select(e => (e.PropertyName, e.ErrorMessage)));
        // An ftp scheme fails as well, so only http and https pass.
        valid.Website = "ftp://example.com/ann";
        Assert.Equal("Please enter a valid http or https url", Assert.Single(validator.Validate(valid).Errors).ErrorMessage);
    }

    /// <summary>
    /// Null gets the required message, but whitespace gets the pattern message. The last name is 19
    /// characters, one over the limit.
    /// </summary>
    [Theory]
    [InlineData(null, "Username is required")]
    [InlineData("  ", "Username can only contain letters, numbers and hyphens. Cannot begin with a number and cannot end nor begin with a hyphen or space.")]
    [InlineData("1artist", "Username can only contain letters, numbers and hyphens. Cannot begin with a number and cannot end nor begin with a hyphen or space.")]
    [InlineData("-artist", "Username can only contain letters, numbers and hyphens. Cannot begin with a number and cannot end nor begin with a hyphen or space.")]
    [InlineData("artist-", "Username can only contain letters, numbers and hyphens. Cannot begin with a number and cannot end nor begin with a hyphen or space.")]
    [InlineData("art ist", "Username can only contain letters, numbers and hyphens. Cannot begin with a number and cannot end nor begin with a hyphen or space.")]
    [InlineData("artist-123456789abc", "Maximum length of 18 characters")]
    public void ProfileEdit_RejectsBadUsernames(string username, string message)
    {
        // IsUrlAvailable is set so that failures come only from Username. Contains is used because
        // one bad name may raise more than one error.
        var result = new UserProfileModel.Validator().Validate(new UserProfileModel { Username = username, IsUrlAvailable = true });

        Assert.Contains(result.Errors, e => e.PropertyName == "Username" && e.ErrorMessage == message);
    }

    [Fact]
    public void VanityUrl_IsLowerCasedAndMustBeAvailable()
    {
        // VanityUrl fills {0} in the format with the lower-cased username, so ArtIst becomes
        // artist.
        var model = new ClaimVanityUrlModel { Username = "ArtIst", VanityDomainFormat = "https://{0}.nft.example" };
        var validator = new ClaimVanityUrlModel.Validator();

        Assert.Equal("https://artist.nft.example", model.VanityUrl);
        // With a URL present but IsUrlAvailable unset, the availability rule is the only failure.
        Assert.Equal("Url must be available for use", Assert.Single(validator.Validate(model).Errors).ErrorMessage);

        // Without a format, VanityUrl is empty and the model passes without any availability
        // answer.
        model.VanityDomainFormat = null;

        Assert.Equal(string.Empty, model.VanityUrl);
        Assert.True(validator.Validate(model).IsValid);
    }
}

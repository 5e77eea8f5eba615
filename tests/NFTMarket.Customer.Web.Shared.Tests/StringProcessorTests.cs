/*
 * Tests for the StringProcessor text helpers: shortening wallet addresses, checking
 * letters-and-digits and usernames, Base64 round trips, and Facebook, Twitter and Telegram share
 * links. The expected links pin the exact encoding: ':', '/', '?', '=' and '&' become uppercase
 * hex escapes and spaces become '+'.
 */
using NFTMarket.Customer.Web.Client.Business.Processors;
using NFTMarket.Customer.Web.Shared.Enums;
using Xunit;

namespace NFTMarket.Customer.Web.Shared.Tests;

public class StringProcessorTests
{
    private const string Url = "https://nft.example/c?a=1&b=2";
    private const string EncodedUrl = "https%3A%2F%2Fnft.example%2Fc%3Fa%3D1%26b%3D2";

    [Fact]
    public void TextHelpers_ShortenCheckEncodeAndShare()
    {
        // An 18-character address keeps its first six and last six characters, joined by four
        // dots.
        Assert.Equal("0x1234....cdef90", StringProcessor.ShortenWalletAddress("0x12345678abcdef90"));
        Assert.True(StringProcessor.IsAlphanumberic("Sun42"));
        Assert.True(StringProcessor.IsValidUsername("sun-42"));
        // Accented text must survive the round trip, so encode and decode have to use the same
        // byte encoding.
        Assert.Equal("héllo wörld", StringProcessor.Base64Decode(StringProcessor.Base64Encode("héllo wörld")));
        Assert.Equal("https://www.facebook.com/sharer/sharer.php?u=" + EncodedUrl, StringProcessor.SocialMediaFacebook(Url));
        Assert.StartsWith("https://twitter.com/intent/tweet?text=Check+this+Collection+out+on+", StringProcessor.SocialMediaTwitter(ShareType.Collection, Url));
        Assert.Contains("&url=" + EncodedUrl + "&via=", StringProcessor.SocialMediaTwitter(ShareType.Collection, Url));
        Assert.Equal("https://t.me/share/url?text=Sun+%26+sea&url=" + EncodedUrl, StringProcessor.SocialMediaTelegram(ShareType.NFT, Url, "Sun & sea"));
    }

    [Theory]
    [InlineData("0x12345678abcd")]
    [InlineData(null)]
    public void ShortenWalletAddress_LeavesShortOrBlankAddresses(string address)
    {
        // A 14-character address and null both come back unchanged.
        Assert.Equal(address, StringProcessor.ShortenWalletAddress(address));
    }

    [Theory]
    [InlineData("  ", false)]
    [InlineData("Sun-42", false)]
    [InlineData("Ünï3", true)]
    public void IsAlphanumberic_AcceptsOnlyLettersAndDigits(string input, bool expected)
    {
        Assert.Equal(expected, StringProcessor.IsAlphanumberic(input));
    }

    [Fact]
    public void Base64_BlankGivesEmptyAndBadInputThrows()
    {
        // Whitespace-only input counts as blank and gives an empty string, not the encoded space.
        Assert.Equal(string.Empty, StringProcessor.Base64Encode(" "));
        Assert.Equal(string.Empty, StringProcessor.Base64Decode(null));
        // Text outside the Base64 alphabet throws instead of returning empty.
        Assert.Throws<FormatException>(() => StringProcessor.Base64Decode("not base64!"));
    }

    [Fact]
    public void Telegram_DefaultTextNamesTheShareType()
    {
        Assert.StartsWith("https://t.me/share/url?text=Check+this+NFT+out+on+", StringProcessor.SocialMediaTelegram(ShareType.NFT, Url));
        // With no custom text, the URL is still the last parameter.
        Assert.EndsWith("&url=" + EncodedUrl, StringProcessor.SocialMediaTelegram(ShareType.NFT, Url));
    }
}

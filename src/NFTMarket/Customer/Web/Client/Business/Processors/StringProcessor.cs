/*
 * Static string helpers for display, validation, Base64 and social sharing, each working on its
 * input alone. One precompiled regex is the only shared state. IsValidUsername is also used by the
 * collection model's URL rule. The share builders URL-encode their text and link, and fall back to
 * a sentence built from the humanized share type when no text is given.
 */
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Humanizer;
using NFTMarket.Customer.Web.Shared.Enums;

namespace NFTMarket.Customer.Web.Client.Business.Processors;

public class StringProcessor
{
    /// <summary>
    /// Read left to right: the start may not be a digit or hyphen, then zero or more ASCII letters,
    /// digits or hyphens follow, and the end may not be a hyphen. An empty string would match,
    /// which is why the caller screens out blank input first.
    /// </summary>
    private static readonly Regex regexUsername = new("^(?![0-9\\-])[a-zA-Z0-9\\-]*(?<!-)$");

    public static string ShortenWalletAddress(string address)
    {
        // Input that is null, blank or shorter than 15 characters comes back unchanged. A
        // 42-character address keeps its first and last 6 characters around "....", giving 16
        // characters in all.
        if (string.IsNullOrWhiteSpace(address) || address.Length < 15)
        {
            return address;
        }

        var length = 6;
        var start = address.Substring(0, length);
        var end = address.Substring(address.Length - length, length);
        return $"{start}....{end}";
    }

    public static bool IsAlphanumberic(string input)
    {
        if (string.IsNullOrWhiteSpace(input))
        {
            return false;
        }

        // char.IsLetterOrDigit accepts Unicode letters and digits, not only ASCII, so "é1" returns
        // true.
        return input.All(char.IsLetterOrDigit);
    }

    public static bool IsValidUsername(string input)
    {
        if (string.IsNullOrWhiteSpace(input))
        {
            return false;
        }

        return regexUsername.IsMatch(input);
    }
    
    public static string Base64Encode(string plainText) 
    {
        // Blank input, including whitespace-only text, returns an empty string instead of being
        // encoded. For example, "hi" encodes as UTF-8 to "aGk=".
        if (string.IsNullOrWhiteSpace(plainText))
        {
            return string.Empty;
        }
        
        var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
        return Convert.ToBase64String(plainTextBytes);
    }

    public static string Base64Decode(string base64EncodedData)
    {
        if (string.IsNullOrWhiteSpace(base64EncodedData))
        {
            return string.Empty;
        }
        
        // Convert.FromBase64String throws FormatException on text that is not valid Base64; the
        // exception is not caught here.
        var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
        return Encoding.UTF8.GetString(base64EncodedBytes);
    }
    
    public static string SocialMediaTwitter(ShareType shareType, string url, string text = "")
    {
        var account = "Privezo_Market";
        if (string.IsNullOrWhiteSpace(text))
        {
            text = $"Check this {shareType.Humanize()} out on Privezo NFT Marketplace";
        }
        
        // WebUtility.UrlEncode escapes the text and the link separately, turning spaces into '+',
        // so neither can break the query string. The via parameter attributes the tweet to a fixed
        // account.
        var shareUrl = $"https://twitter.com/intent/tweet?text={WebUtility.UrlEncode(text)}&url={WebUtility.UrlEncode(url)}&via={account}";
        return shareUrl;
    }
    
    public static string SocialMediaFacebook(string url)
    {
        // Facebook's sharer takes only the encoded link, so this helper takes no text or share
        // type.
        var share = $"https://www.facebook.com/sharer/sharer.php?u=" + WebUtility.UrlEncode(url);
        return share;
    }
    
    public static string SocialMediaTelegram(ShareType shareType, string url, string text = "")
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            text = $"Check this {shareType.Humanize()} out on Privezo NFT Marketplace";
        }
        
        // Uses the same default sentence as the Twitter helper but adds no account attribution.
        var share = $"https://t.me/share/url?text=" + WebUtility.UrlEncode(text) + "&url=" + WebUtility.UrlEncode(url);
        return share;
    }
}

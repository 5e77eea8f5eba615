using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Profile;

/// <summary>
/// Summary for the profile dashboard side panel.
/// </summary>
public class DashboardInfoModel
{
    /// <summary>
    /// full secure url
    /// </summary>
    [JsonPropertyName("a")]
    public string AvatarUrl { get; set; }

    [JsonPropertyName("u")]
    public string Username { get; set; }

    /// <summary>
    /// Sometimes a wallet address rather than a username
    /// </summary>
    [JsonPropertyName("i")]
    public bool IsWalletAddress { get; set; }
}

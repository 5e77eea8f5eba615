using System.Text.Json.Serialization;
using NFTMarket.Customer.Web.Shared.Enums;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Profile;

/// <summary>
/// On minting screens require a wallet and don't allow minting without one.
/// Uses js method getWalletInfo to acquire publickey, called from api MyNftsController.GetWalletModel
/// </summary>
public class WalletModel
{
    /// <summary>
    /// Required before minting; the minting screens block the flow without it.
    /// </summary>
    [JsonPropertyName("p")]
    public string PublicKey { get; set; }

    [JsonPropertyName("c")]
    public Blockchain Chain { get; set; }
}

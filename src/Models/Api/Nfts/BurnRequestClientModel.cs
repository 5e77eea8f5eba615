using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts;

/// <summary>
/// To assist with the Customer.Web my-nfts.burning component, handling completion logic when a mintingEvent is completed returns the wallet address and hash associated.
/// </summary>
public class BurnRequestClientModel
{
    /// <summary>
    /// Sent as "s"; the hash of the burn transaction.
    /// </summary>
    [JsonPropertyName("s")]
    public string TransactionHash { get; set; }

    /// <summary>
    /// i.e. success, user denied transaction, etc
    /// </summary>
    [JsonPropertyName("i")]
    public bool IsSuccess { get; set; }

    /// <summary>
    /// wallet address
    /// </summary>
    [JsonPropertyName("w")]
    public string FromWalletAddress { get; set; }

    /// <summary>
    /// ie: 137
    /// </summary>
    [JsonPropertyName("c")]
    public string ChainId { get; set; }
}

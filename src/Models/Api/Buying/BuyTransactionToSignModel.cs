/*
 * Carries a buy transaction for the wallet to sign: its hash, contract, chain id, optional value
 * and sending wallet, under short JSON keys that both ends must match.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Buying
{
    public class BuyTransactionToSignModel
    {
        [JsonPropertyName("th")]
        public string TransactionHash { get; set; } = null!;

        [JsonPropertyName("add")]
        public string ContractAddress { get; set; } = null!;

        [JsonPropertyName("is")]
        public bool IsSuccess { get; set; }

        [JsonPropertyName("ch")]
        public string ChainId { get; set; } = null!;

        [JsonPropertyName("v")]
        public string? Value { get; set; }

        [JsonPropertyName("w")]
        public string FromWalletAddress { get; set; } = null!;
    }
}

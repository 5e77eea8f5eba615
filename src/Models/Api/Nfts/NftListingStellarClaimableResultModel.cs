/*
 * Reports a claimable listing outcome with a success flag, an optional message and an optional
 * transaction hash to sign.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftListingStellarClaimableResultModel
    {
        [JsonPropertyName("msg")]
        public string? Message { get; set; }

        [JsonPropertyName("iss")]
        public bool IsSuccess { get; set; }

        [JsonPropertyName("hsh")]
        public string? TransactionForSignHash { get; set; }
    }
}

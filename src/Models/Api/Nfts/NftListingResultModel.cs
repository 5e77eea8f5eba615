/*
 * Returns the outcome of a listing request: a success flag, escrow and seller public keys, the
 * token id, a transaction hash to sign and the chain.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftListingResultModel
    {
        [JsonPropertyName("is")]
        public bool IsSuccess { get; set; }

        [JsonPropertyName("pk")]
        public string PublicKeyEscrow { get; set; } = null!;

        [JsonPropertyName("pks")]
        public string PublicKeySeller { get; set; } = null!;

        [JsonPropertyName("tok")]
        public string TokenId { get; set; } = null!;

        [JsonPropertyName("hsh")]
        public string TransactionForSignHash { get; set; } = null!;

        [JsonPropertyName("ch")]
        public Blockchain? Chain { get; set; }

        /// <summary>
        /// TokenIssuer stays in code only and is null on a deserialized instance.
        /// </summary>
        [JsonIgnore]
        public string TokenIssuer { get; set; } = null!;
    }
}

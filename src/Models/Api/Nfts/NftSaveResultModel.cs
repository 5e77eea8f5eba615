/*
 * Returns the result of saving an NFT together with what the wallet needs next: a hash to sign,
 * the contract address, the sending wallet and an optional chain id. It also carries the NFT id
 * and an optional BuyersChoiceGuid.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftSaveResultModel
    {
        [JsonPropertyName("is")]
        public bool IsSuccess { get; set; }

        [JsonPropertyName("hash")]
        public string HashToSign {get;set;} = null!;

        [JsonPropertyName("add")]
        public string ContractAddress { get; set; } = null!;

        [JsonPropertyName("i")]
        public string NftGuiId { get; set; } = null!;

        [JsonPropertyName("w")]
        public string FromWalletAddress { get; set; } = null!;

        [JsonPropertyName("c")]
        public string? ChainId { get; set; }

        [JsonPropertyName("bcg")]
        public string? BuyersChoiceGuid { get; set; }
    }
}

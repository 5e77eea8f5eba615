/*
 * Minimal NFT identity: token id, chain, contract address and a mint-in-progress flag.
 * ContractAddress is nullable but initialized with null!, so it starts null.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftMiniDetailModel
    {
        [JsonPropertyName("id")]
        public string TokenId { get; set; } = null!;

        [JsonPropertyName("ch")]
        public Blockchain Chain { get; set; }

        [JsonPropertyName("cont")]
        public string? ContractAddress { get; set; } = null!;

        [JsonPropertyName("im")]
        public bool IsMintProcessing { get; set; }
    }
}

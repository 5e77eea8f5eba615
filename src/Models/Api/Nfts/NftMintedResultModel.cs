/*
 * Carries a mint's transaction hash with the NFT guid and a BuyersChoiceGuid. All three are
 * non-nullable strings that start null until set.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftMintedResultModel
    {
        [JsonPropertyName("hash")]
        public string TransactionHash { get; set; } = null!;

        [JsonPropertyName("n")]
        public string NftGuid { get; set; } = null!;

        [JsonPropertyName("bcg")]
        public string BuyersChoiceGuid { get; set; } = null!;
    }
}

/*
 * Groups a hash to sign, a contract address and an integer NFT id under short JSON keys.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftBurnRequestModel
    {
        [JsonPropertyName("hash")]
        public string HashToSign { get; set; }

        [JsonPropertyName("add")]
        public string ContractAddress { get; set; }
        [JsonPropertyName("i")]
        public int NftId { get; set; }
    }
}

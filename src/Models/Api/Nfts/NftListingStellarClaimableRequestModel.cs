/*
 * Requests NumberToSell copies of an NFT, with IsList as a flag. UserIdMakingRequest is
 * JsonIgnore, so it is never read from the payload.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftListingStellarClaimableRequestModel
    {
        [JsonPropertyName("gui")]
        public string NftGuid { get; set; } = null!;

        [JsonPropertyName("cnt")]
        public int NumberToSell { get; set; }

        [JsonIgnore]
        public string UserIdMakingRequest { get; set; } = null!;

        [JsonPropertyName("il")]
        public bool IsList { get; set; }
    }
}

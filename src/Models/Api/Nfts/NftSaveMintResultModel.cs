/*
 * Reports whether saving a mint succeeded, along with the NFT and listing guids, sent under the
 * keys is, ng and lg.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftSaveMintResultModel
    {
        [JsonPropertyName("is")]
        public bool IsSuccess { get; set; }

        [JsonPropertyName("ng")]
        public string NftGuid { get; set; } = null!;

        [JsonPropertyName("lg")]
        public string ListingGuid { get; set; } = null!;
    }
}

/*
 * Adds the NFT's name, image and guid to the activity row, so each event can be tied to its item.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftCollectionActivityModel : NftActivityModel
    {
        [JsonPropertyName("nm")]
        public string NftName { get; set; }

        [JsonPropertyName("img")]
        public string NftImage { get; set; }

        [JsonPropertyName("gd")]
        public string NftGuid { get; set; }
    }
}

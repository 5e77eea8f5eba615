/*
 * Describes one activity entry for a single NFT: the event kind, a price with the chain it is
 * quoted on, the receiving public key, the sender's name and a ready-made relative-time string.
 * Here PriceChain is a Blockchain value, not an amount.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftItemActivityModel
    {
        [JsonPropertyName("ev")]
        public ActivityEvent Event { get; set; }

        [JsonPropertyName("p")]
        public decimal Price { get; set; }

        [JsonPropertyName("pc")]
        public Blockchain PriceChain { get; set; }

        [JsonPropertyName("topk")]
        public string ToPublicKey { get; set; }

        [JsonPropertyName("fun")]
        public string FromUserName { get; set; }

        [JsonPropertyName("hla")]
        public string HowLongAgo { get; set; }
    }
}

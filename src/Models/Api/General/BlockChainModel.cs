/*
 * Pairs a chain enum value with its display name and numeric id, sent under the one-letter JSON
 * keys n, i and c.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.General
{
    public class BlockChainModel
    {
        [JsonPropertyName("n")]
        public string ChainName { get; set; } = null!;

        [JsonPropertyName("i")]
        public int Id { get; set; }

        [JsonPropertyName("c")]
        public Blockchain Chain { get; set; }
    }
}

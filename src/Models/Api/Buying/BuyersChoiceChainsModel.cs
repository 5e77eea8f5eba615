/*
 * Carries the list of chains offered for a buyer's choice purchase, serialized under the key "ch".
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Buying
{
    public class BuyersChoiceChainsModel
    {
        [JsonPropertyName("ch")]
        public List<Blockchain> Chains { get; set; } = null!;
    }
}

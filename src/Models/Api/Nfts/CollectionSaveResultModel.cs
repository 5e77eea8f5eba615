/*
 * Carries a single success flag, serialized under the key "is".
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class CollectionSaveResultModel
    {
        [JsonPropertyName("is")]
        public bool IsSuccess { get; set; }
    }
}

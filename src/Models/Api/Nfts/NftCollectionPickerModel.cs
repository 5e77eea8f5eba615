/*
 * Pairs a long id with a name under the keys "id" and "nm".
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftCollectionPickerModel
    {
        [JsonPropertyName("id")]
        public long Id { get; set; }

        [JsonPropertyName("nm")]
        public string Name { get; set; }
    }
}

/*
 * A category's name and numeric id, sent under the one-letter JSON keys n and i.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.General
{
    public class CategoryModel
    {
        [JsonPropertyName("n")]
        public string Name { get; set; } = null!;

        [JsonPropertyName("i")]
        public int Id { get; set; }
    }
}

/*
 * Carries a featured home page item. Only MediaUrl, Username and Url are sent as JSON, while the
 * token id, contract, flag, guid and chain are JsonIgnore and set in code only.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftItemHomePageFeatureModel
    {
        [JsonPropertyName("murl")]
        public string? MediaUrl { get; set; }

        [JsonPropertyName("un")]
        public string Username { get; set; } = null!;

        [JsonPropertyName("url")]
        public string Url { get; set; } = null!;

        [JsonIgnore]
        public string TokenId { get; set; } = null!;

        [JsonIgnore]
        public string? ContractAddress { get; set; }

        [JsonIgnore]
        public bool IsLataMinting { get; set; }

        [JsonIgnore]
        public string? Guid { get; set; }

        [JsonIgnore]
        public Blockchain? Chain { get; set; }
    }
}

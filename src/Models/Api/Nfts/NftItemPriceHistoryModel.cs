/*
 * One dollar price point with its date, sent under the keys pu and dt, for a price history.
 */
using System;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftItemPriceHistoryModel
    {
        [JsonPropertyName("pu")]
        public decimal PriceUsd { get; set; }

        [JsonPropertyName("dt")]
        public DateTime Date { get; set; }
    }
}

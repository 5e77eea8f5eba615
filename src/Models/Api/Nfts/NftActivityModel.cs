/*
 * Describes one NFT activity row with prices, chain, the two parties, a date and four event flags.
 * Event and CurrencyIcon are computed on every read from the flags and from Chain, and they have
 * no setters. System.Text.Json therefore writes them out but never reads them back from JSON.
 * CurrencyIcon has no JSON attribute, so it is serialized under its own property name.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class NftActivityModel
    {
        [JsonPropertyName("ev")]
        public NftEventType Event
        {
            get
            {
                // Transfer is the fallback when none of the four flags is set.
                var ev = NftEventType.Transfer;
                // The flags are tested in the order Sale, Transfer, List, Mint, and the first true
                // one wins; for example, IsSale and IsMint both true gives Sale.
                if (this.IsSale)
                {
                    ev = NftEventType.Sale;
                }
                else if (this.IsTransfer)
                {
                    ev = NftEventType.Transfer;
                }
                else if (this.IsList)
                {
                    ev = NftEventType.List;
                }
                else if (this.IsMint)
                {
                    ev = NftEventType.Minted;
                }

                return ev;
            }
        }

        public string CurrencyIcon
        {
            get
            {
                var icon = string.Empty;
                // Each listed chain maps to a base class name plus its colour variant; any other
                // chain value yields an empty string.
                switch (this.Chain)
                {
                    case Blockchain.Stellar:
                        icon = "icon-stellar icon-stellar-color";
                        break;
                    case Blockchain.Ethereum:
                        icon = "icon-eth icon-eth-color";
                        break;
                    case Blockchain.Polygon:
                        icon = "icon-polygon icon-polygon-color";
                        break;
                    case Blockchain.BuyersChoice:
                        icon = "icon-lata-minting icon-lata-minting-color";
                        break;
                    default:
                        return icon;
                }

                return icon;
            }
        }

        [JsonPropertyName("pc")]
        public decimal PriceChain { get; set; }

        [JsonPropertyName("pusd")]
        public decimal PriceUsd { get; set; }

        /// <summary>
        /// Set independently of PriceUsd; nothing here derives one from the other.
        /// </summary>
        [JsonPropertyName("pusdf")]
        public string PriceUsdFormat { get; set; }

        [JsonPropertyName("ch")]
        public Blockchain Chain { get; set; }

        [JsonPropertyName("fra")]
        public string FromAddress { get; set; }

        [JsonPropertyName("fru")]
        public string FromUserName { get; set; }

        [JsonPropertyName("toa")]
        public string ToAddress { get; set; }

        [JsonPropertyName("tou")]
        public string ToUserName { get; set; }

        [JsonPropertyName("iss")]
        public bool IsSale { get; set; }

        [JsonPropertyName("ist")]
        public bool IsTransfer { get; set; }

        [JsonPropertyName("isl")]
        public bool IsList { get; set; }

        [JsonPropertyName("ism")]
        public bool IsMint { get; set; }

        [JsonPropertyName("dt")]
        public DateTime Date { get; set; }
    }
}

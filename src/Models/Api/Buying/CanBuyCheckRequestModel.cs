/*
 * Holds a purchase check for one listing and its price breakdown. The JSON fields carry the
 * request and the answer. The fee and royalty percentages and IsFirstSale are JsonIgnore, so they
 * must be set in code before Fee, CreatorRoyaltyAmount or PriceMinusFee are read. PriceMinusFee
 * subtracts both derived amounts and is the only one of the three sent as JSON.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Buying
{
    public class CanBuyCheckRequestModel : ApiModel
    {
        [JsonPropertyName("gui")]
        public string NftGuid { get; set; } = null!;

        [JsonPropertyName("lgui")]
        public string ListingGuid { get; set; } = null!;

        [JsonPropertyName("pk")]
        public string? BuyerPublicKey { get; set; }

        [JsonPropertyName("qtyr")]
        public int QuantityRequested { get; set; }

        [JsonPropertyName("pc")]
        public decimal Price { get; set; }

        [JsonIgnore]
        public string CurrencyFormat
        {
            get
            {
                // Shows up to seven decimals with no trailing zeros, and # prints no leading zero,
                // so 0.25 formats as .25. A null or unlisted Chain adds no label.
                var currency = "###.#######";

                switch (Chain)
                {
                    case Blockchain.Stellar:
                        currency += " XLM";
                        break;
                    case Blockchain.Ethereum:
                        currency += " ETH";
                        break;
                    case Blockchain.Polygon:
                        currency += " MATIC";
                        break;
                    // Buyer's choice prices are in dollars, so the label goes before the number
                    // instead of after it.
                    case Blockchain.BuyersChoice:
                        currency = "US$" + currency;
                        break;
                }

                return currency;
            }
        }

        [JsonIgnore]
        public decimal Fee
        {
            get
            {
                if (Price == 0)
                {
                    return 0;
                }

                // FeePercentage is in whole percent units: Price 10 with FeePercentage 2.5 gives
                // 10 * 0.025 = 0.25.
                return Price * (FeePercentage / 100);
            }
        }

        [JsonIgnore]
        public decimal FeePercentage { get; set; }

        [JsonIgnore]
        public decimal CreatorRoyaltyAmount
        {
            get
            {
                // No royalty is taken on a first sale. Otherwise Price 100 at 10 percent gives 10.
                if (Price == 0 || IsFirstSale)
                {
                    return 0;
                }

                return Price * (CreatorRoyaltyPercentage / 100);
            }
        }

        /// <summary>
        /// Get-only yet keyed "tpc", so it is written to JSON but ignored on read. Price 100 with a
        /// 2 percent fee and a 10 percent royalty gives 100 - 2 - 10 = 88, or 98 on a first sale.
        /// </summary>
        [JsonPropertyName("tpc")]
        public decimal PriceMinusFee
        {
            get
            {
                return Price - Fee - CreatorRoyaltyAmount;
            }
        }

        [JsonIgnore]
        public decimal CreatorRoyaltyPercentage { get; set; }

        [JsonIgnore]
        public bool IsFirstSale { get; set; }

        [JsonPropertyName("icb")]
        public bool IsCanBuy { get; set; }

        [JsonPropertyName("qtya")]
        public int QuantityAvailable { get; set; }

        [JsonPropertyName("nm")]
        public string? NftName { get; set; }

        [JsonPropertyName("cr")]
        public string? NftCreator { get; set; }

        [JsonPropertyName("ch")]
        public Blockchain? Chain { get; set; }

        [JsonPropertyName("bc")]
        public bool IsOriginalBuyersChoice { get; set; }

        [JsonPropertyName("chid")]
        public string? ChainId { get; set; }

        /// <summary>
        /// Share text built around NftName. A null name leaves a gap in the sentence.
        /// </summary>
        [JsonIgnore]
        public string? SocialMediaMessage
        {
            get
            {
                return $"I just purchased a new NFT on Privezo NFT Marketplace named {NftName}! Check it out!";
            }
        }

        /// <summary>
        /// TokenId, ContractAddress and NftCreatorPublicKey are code-only and stay null after
        /// deserialization despite their non-nullable types.
        /// </summary>
        [JsonIgnore]
        public string TokenId { get; set; } = null!;

        [JsonIgnore]
        public string ContractAddress { get; set; } = null!;

        [JsonIgnore]
        public string NftCreatorPublicKey { get; set; } = null!;

        [JsonPropertyName("ilm")]
        public bool IsLataMinting { get; set; }

        [JsonPropertyName("bcc")]
        public Blockchain? BuyersChoiceChain { get; set; }

        [JsonPropertyName("pusd")]
        public decimal PriceUsd { get; set; }

        [JsonPropertyName("pusdf")]
        public string PriceUsdFormat { get; set; } = null!;

        [JsonPropertyName("pfimi")]
        public decimal PricePrivezo { get; set; }
    }
}

/*
 * Currencies or tokens a price can be quoted in, Usd included.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum PriceQuote
    {
        Stellar,
        Ethereum,
        Polygon,
        Bsc,
        Usd,
        Privezo
    }
}

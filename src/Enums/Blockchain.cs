/*
 * Three chains plus a BuyersChoice value, numbered zero to three.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum Blockchain
    {
        Stellar,
        Ethereum,
        Polygon,
        BuyersChoice
    }
}

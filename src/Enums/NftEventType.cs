/*
 * Item history events numbered from zero, with Minted last as four.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum NftEventType
    {
        Transfer = 0,
        Sale,
        List,
        Offer,
        Minted
    }
}

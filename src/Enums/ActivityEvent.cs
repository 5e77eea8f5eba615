/*
 * Kinds of item activity; the numbers differ from NftEventType's members of the same name.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum ActivityEvent
    {
        List = 0,
        Transfer = 1,
        Offer = 2,
        Sale = 3
    }
}

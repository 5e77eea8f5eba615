/*
 * Sale modes: BuyNow is zero, and OpenForOffers follows as one.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum BuyingOption
    {
        BuyNow = 0,
        OpenForOffers
    }
}

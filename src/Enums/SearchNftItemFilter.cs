/*
 * Filters for an NFT search, with All as the last value.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum SearchNftItemFilter
    {
        Curation,
        BuyNow,
        OpenForOffers,
        PriceRange,
        Collections,
        Users,
        Tags,
        All,
    }
}

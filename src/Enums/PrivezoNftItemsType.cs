/*
 * Which NFT list to load: explore, a collection, or one user tab.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum PrivezoNftItemsType
    {
        ExploreNfts = 0,
        UserCollectionItems,
        UserCreated,
        UserForSale,
        UserCollected,
        UserFavorited
    }
}

/*
 * What a share action points at: item, NFT, collection or user.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum ShareType
    {
        Item,
        NFT,
        Collection,
        User
    }
}

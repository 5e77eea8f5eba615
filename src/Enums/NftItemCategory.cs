/*
 * Media categories for item files, with Other as the catch-all.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum NftItemCategory
    {
        Image = 0,
        Audio,
        Video,
        Document,
        Other
    }
}

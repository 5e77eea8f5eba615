/*
 * Pairs a property name with a count, with no JSON name mapping.
 */
namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class CollectionPropertyForSearch
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }
}

/*
 * Holds the data needed to finish a purchase. Unlike its neighbours, it uses default JSON property
 * names.
 */
namespace NFTMarket.Customer.Web.Shared.Models.Api.Buying
{
    public class CompletePurchaseModel
    {
        public bool IsLataMint { get; set; }

        public string ListingGuid { get; set; } = null!;

        public string? TransactionHash { get; set; }

        public List<string>? ClaimableBalancesUsed { get; set; }
    }
}

/*
 * One entity identifier held in int, string and long forms.
 */
namespace NFTMarket.Customer.Web.Shared.Models.Api
{
    public interface IManageViewModelBase
    {
        int Id { get; set; }
        string IdString { get; set; }
        long IdLong { get; set; }
    }
}

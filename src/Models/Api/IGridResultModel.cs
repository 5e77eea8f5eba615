/*
 * One page of grid results: items, total count, optional page numbers.
 */
namespace NFTMarket.Customer.Web.Shared.Models.Api
{
    public interface IGridResultModel<T>
    {
        List<T> Items { get; set; }
        int Total { get; set; }
        int? Page { get; set; }
        int? Pages { get; set; }
    }
}

/*
 * Grid state: total rows, page size, sort key and a read-only emptiness flag.
 */
namespace NFTMarket.Customer.Web.Shared.Models.Api
{
    public interface IGridTracker
    {
        int GridTotal { get; set; }
        int PageSize { get; set; }
        string SortBy { get; set; }
        bool IsEmpty { get; }
    }
}

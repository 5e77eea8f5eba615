using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api;

/// <summary>
/// Standardized UI used to drive a grid's data source, often housed in <see cref="GridResultModel{T}"/> and paired with <see cref="GridToolbar"/>, <see cref="GridPaging"/>
/// Does not require any user controls/fields, used as base consumable type for things like my-nfts/search or admin studio/manage-collections/etc.
/// </summary>
public class GridTracker : IGridTracker
{
    /// <summary>
    /// Total rows across all pages, not the number on the current page.
    /// </summary>
    [JsonPropertyName("gtgt")]
    public int GridTotal { get; set; }

    [JsonPropertyName("gtps")]
    public int PageSize { get; set; }

    [JsonPropertyName("gtsb")]
    public string SortBy { get; set; }

    /// <summary>
    /// Two uses, one by search, to dynamically hide inner models, like NFTs that factor in when querying collections, which we will hide to avoid spending CPU cycles.
    /// Another use is for front end to how grid toolbar and data ajax is rendering when a grid is set to Visible(false) unless there is data to render
    /// </summary>
    [JsonPropertyName("gtie")]
    public bool IsEmpty
    {
        // Derived only from GridTotal, so a tracker whose total was never set reads as empty.
        get
        {
            return GridTotal == 0;
        }
    }
}

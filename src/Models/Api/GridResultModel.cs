using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api;

/// <summary>
/// Some api endpoints are referenced to get list views of collections or profiles or items, etc.
/// The backend will return a standardized collection type containting pagination and collection lists used in our code as templates.
/// Client code could require the following pieces.
/// For instance: minimum needed for a simple poco model list; Items and Count
/// </summary>
public class GridResultModel<T> : IGridResultModel<T>
{
    /// <summary>
    /// Items holds one page only; Total counts every match of the query.
    /// </summary>
    [JsonPropertyName("gri")]
    public List<T> Items { get; set; }

    /// <summary>
    /// Total count in the query
    /// </summary>
    [JsonPropertyName("grto")]
    public int Total { get; set; }

    /// <summary>
    /// Current page we are on
    /// </summary>
    [JsonPropertyName("grpg")]
    public int? Page { get; set; }

    /// <summary>
    /// How many pages show since I don't know the formatted needed there.
    /// </summary>
    [JsonPropertyName("grpgs")]
    public int? Pages { get; set; }
}

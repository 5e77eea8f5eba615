using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api;

/// <summary>
/// Used as a wrapper on some api response bodies, i.e. ActionResultModel.IsSuccess, to help determine if the api call body was successful
/// </summary>
public class ActionResultModel : IActionResultModel
{
    /// <summary>
    /// Message is sent under "gri", the same JSON name GridResultModel uses for Items.
    /// </summary>
    [JsonPropertyName("gri")]
    public string Message { get; set; }
    public bool IsSuccess { get; set; }
    public List<string> Errors { get; set; }
}

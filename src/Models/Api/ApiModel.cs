using System.Text.Json.Serialization;
using NFTMarket.Customer.Web.Shared.Enums;

namespace NFTMarket.Customer.Web.Shared.Models.Api;

/// <summary>
/// MVC api responses with status 200 used for blazor may include the api information with the response body, i.e. controller error message returned to client
/// </summary>
public class ApiModel
{
    /// <summary>
    /// Text meant for display to the user after a call that returned status 200.
    /// </summary>
    [JsonPropertyName("emsg")]
    public string ResultUiMessage { get; set; }

    [JsonPropertyName("emsgt")]
    public ApiResultMessageType? ResultUiMessageType { get; set; }

    /// <summary>
    /// When true the client is expected to send the user to sign-in.
    /// </summary>
    [JsonPropertyName("ints")]
    public bool IsNavigateToSignIn { get; set; }
}

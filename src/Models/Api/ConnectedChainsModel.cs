using System.Text.Json.Serialization;
using Humanizer;

namespace NFTMarket.Customer.Web.Shared.Models.Api;

/// <summary>
/// On some screens we want to know if any wallet is connected that is signed into our system.
/// Used on UiApiController.GetConnectedChains for customer web client, fe: profile.dashboard.aside
/// </summary>
public class ConnectedChainsModel
{
    /// <summary>
    /// Computed on each read and left out of JSON, so the client derives it from the three chain
    /// flags.
    /// </summary>
    [JsonIgnore]
    public bool IsSignedInAny
    {
        get
        {
            return IsPolygon || IsEthereum || IsStellar;
        }
    }

    [JsonPropertyName("pol")]
    public bool IsPolygon { get; set; }

    [JsonPropertyName("eth")]
    public bool IsEthereum { get; set; }

    [JsonPropertyName("ste")]
    public bool IsStellar { get; set; }
}

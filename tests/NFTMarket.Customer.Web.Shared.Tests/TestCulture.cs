using System.Globalization;
using System.Runtime.CompilerServices;

namespace NFTMarket.Customer.Web.Shared.Tests;

internal static class TestCulture
{
    /// <summary>
    /// The Duration text needs English month names and AM/PM, and the currency formats a '.' as
    /// the decimal point, whatever the machine's own culture is.
    /// </summary>
    [ModuleInitializer]
    internal static void UseInvariantCulture()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
    }
}

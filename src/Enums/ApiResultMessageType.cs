/*
 * Severity levels for a message returned with an API result.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum ApiResultMessageType
    {
        Success,
        Info,
        Warning,
        Error,
    }
}

/*
 * Names of custom header items; FileUploaded is the only member.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum HeaderItem
    {
        FileUploaded
    }
}

/*
 * Optional Twitter, Facebook and Telegram links, each of which may be null.
 */
namespace NFTMarket.Customer.Web.Shared.Models;

public class SocialLinksModel
{
    public string? Twitter { get; set; }
    public string? Facebook { get; set; }
    public string? Telegram { get; set; }
}

/*
 * A nullable name/value pair for a single property of an NFT.
 */
namespace NFTMarket.Customer.Web.Shared.Models;

public class NftProperty
{
    public string? Name { get; set; }
    public string? Value { get; set; }
}

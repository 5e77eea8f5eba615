/*
 * Outcome of an API action: a success flag with a message.
 */
namespace NFTMarket.Customer.Web.Shared.Models.Api
{
    public interface IActionResultModel
    {
        string Message { get; set; }
        bool IsSuccess { get; set; }
    }
}

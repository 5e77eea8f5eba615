/*
 * Reports a login outcome where any non-blank Error means failure. Successful is derived from
 * Error and has no setter of its own.
 */
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Authentication
{
    public class LoginResult
    {
        [JsonPropertyName("err")]
        public string? Error { get; set; }

        public bool Successful
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Error))
                {
                    return false;
                }

                return true;
            }
        }
    }
}

/*
 * Carries a chain login request made of a public key, a signature and a chain, under short JSON
 * keys. A nested FluentValidation validator requires both strings.
 */
using FluentValidation;
using NFTMarket.Customer.Web.Shared.Enums;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Authentication
{
    public class ChainLoginModel
    {
        [JsonPropertyName("pk")]
        public string PublicKey { get; set; } = null!;

        [JsonPropertyName("sig")]
        public string Signature { get; set; } = null!;

        [JsonPropertyName("ch")]
        public Blockchain Chain { get; set; }

        /// <summary>
        /// Only the two strings have rules. NotEmpty rejects null, empty and whitespace-only values
        /// and reports each as "Required".
        /// </summary>
        public class Validator : AbstractValidator<ChainLoginModel>
        {
            public Validator()
            {
                RuleFor(a => a.PublicKey).NotEmpty().WithMessage("Required");
                RuleFor(a => a.Signature).NotEmpty().WithMessage("Required");
            }
        }
    }
}

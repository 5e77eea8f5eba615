/*
 * Records two consent checkboxes and reports agreement only when both are ticked.
 */
using System.ComponentModel.DataAnnotations;

namespace NFTMarket.Customer.Web.Shared.Models.Login;

public class TermsOfServiceModel
{
    [Display(Name = "Age")]
    public bool IsCheckedAge { get; set; }  
    [Display(Name = "TOS")]
    public bool IsCheckedTosAgree { get; set; }
    /// <summary>
    /// Computed on every read with no setter: true only when both boxes are checked, so ticking one
    /// alone leaves it false.
    /// </summary>
    public bool IsAgreed
    {
        get
        {
            return IsCheckedAge && IsCheckedTosAgree;
        }
    }
}

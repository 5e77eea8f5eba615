/*
 * Tracks three mint steps, each as a nullable started flag plus a done flag, and turns each pair
 * into a CSS class. A step reads "current" while started and unfinished, empty while not started,
 * and "done" once its done flag is set, whatever the started flag holds.
 */
namespace NFTMarket.Customer.Web.Shared.Models.Create;

/// <summary>
/// For customer minting experience steps are made up of different parts, used on Mint.razor page
/// </summary>
public class MintSteps
{
    public bool? IsSavingData { get; set; }
    public bool IsSavingDataDone { get; set; }
    /// <summary>
    /// Example: IsSavingData true with IsSavingDataDone false gives "current"; null or false with
    /// done false gives empty.
    /// </summary>
    public string IsSavingDataCss => IsSavingData == true && (IsSavingDataDone == false) ? "current" : IsSavingDataDone == false ? string.Empty : "done";

    public bool? IsCompletingMint { get; set; }
    public bool IsCompletingMintDone { get; set; }
    public string IsCompletingMintCss => IsCompletingMint == true && (IsCompletingMintDone == false)
        ? "current"
        : IsCompletingMintDone == false
            ? string.Empty
                : "done";

    public bool? IsWaitingOnWalletConfirmation { get; set; }
    public bool IsWaitingOnWalletConfirmationDone { get; set; }
    public string IsWaitingOnWalletConfirmationCss => IsWaitingOnWalletConfirmation == true && (IsWaitingOnWalletConfirmationDone == false) 
        ? "current" 
        : IsWaitingOnWalletConfirmationDone == false 
            ? string.Empty 
                : "done";
}

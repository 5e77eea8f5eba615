/*
 * Local storage keys: theme, terms agreement, and each chain's active wallet.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum LocalStorageItem
    {
        LightDarkMode = 0,
        IsAgreedTos,
        StellActiveWallet,
        EthActiveWallet,
        PolyActiveWallet
    }
}

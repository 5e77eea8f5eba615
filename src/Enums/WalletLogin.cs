/*
 * Wallets offered for login, WalletConnect first at zero and MetaMask last.
 */
namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum WalletLogin
    {
        WalletConnect = 0,
        Rabet,
        XBull,
        Freighter,
        Ledger,
        MetaMask
    }
}

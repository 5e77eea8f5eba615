/*
 * Constant texts: the messages a user signs with a MetaMask or Stellar wallet to log in, and
 * generic error messages for a failed request, list load or item load.
 */
namespace NFTMarket.Customer.Web.Shared.Constants
{
    public class Messages
    {
        public const string SignatureMetaMask = "Click \"Sign\" below to sign in to Privezo NFT Marketplace (NFT.Privezo.Market). \n\nPrivezo NFT Marketplace is multi-chain, flexible and built for you. Create, collect, buy and sell NFTs your way.";
        public const string SignatureStellar = "Privezo Market. Click \"Confirm\" below to sign in to at no cost";
        public const string UnableToCompleteRequest = "Unable to complete request";
        public const string ErrorList = "Error while retrieving list";
        public const string ErrorItem = "Error while retrieving item";
    }
}

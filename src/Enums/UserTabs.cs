namespace NFTMarket.Customer.Web.Shared.Enums
{
    public enum UserTabs
    {
        /// <summary>
        /// The order matches the User* members of PrivezoNftItemsType, but the numbers are offset
        /// by two.
        /// </summary>
        Created = 0,
        ForSale,
        Collected,
        Favorited
    }
}

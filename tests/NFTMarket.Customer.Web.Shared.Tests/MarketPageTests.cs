/*
 * Checks the buying and browsing models: purchase fee and royalty amounts, how the NFT detail page
 * cuts and encodes descriptions and decides the sale, edit and burn actions, the collection value
 * change, the cutting of collection and user texts, and activity events and icons. Each test
 * builds a model in memory and reads its computed properties, so the expected numbers and strings
 * are worked results of those formulas.
 */
using System.Text.Json;
using NFTMarket.Customer.Web.Shared.Enums;
using NFTMarket.Customer.Web.Shared.Models.Api.Buying;
using NFTMarket.Customer.Web.Shared.Models.Api.Nfts;
using Xunit;

namespace NFTMarket.Customer.Web.Shared.Tests;

public class MarketPageTests
{
    [Fact]
    public void Buy_TakesFeeAndRoyaltyButNoRoyaltyOnAFirstSale()
    {
        // A price of 10 with a 2.5% fee gives 0.25, and a 5% royalty gives 0.5. Taking both off
        // leaves 9.25, and the same value is written as tpc.
        var request = new CanBuyCheckRequestModel
        {
            Price = 10m, FeePercentage = 2.5m, CreatorRoyaltyPercentage = 5m,
            Chain = Blockchain.Polygon, NftName = "Sunset"
        };

        Assert.Equal(0.25m, request.Fee);
        Assert.Equal(0.5m, request.CreatorRoyaltyAmount);
        Assert.Equal(9.25m, request.PriceMinusFee);
        Assert.Equal(9.25m, JsonDocument.Parse(JsonSerializer.Serialize(request)).RootElement.GetProperty("tpc").GetDecimal());
        Assert.Equal("9.25 MATIC", request.PriceMinusFee.ToString(request.CurrencyFormat));
        Assert.EndsWith("named Sunset! Check it out!", request.SocialMediaMessage);

        // A first sale owes no royalty, so only the 0.25 fee comes off, leaving 9.75.
        request.IsFirstSale = true;

        Assert.Equal(0m, request.CreatorRoyaltyAmount);
        Assert.Equal(9.75m, request.PriceMinusFee);

        // A zero price gives a zero fee.
        request.Price = 0;

        Assert.Equal(0m, request.Fee);
    }

    [Fact]
    public void ItemPage_CutsTheDescriptionAndDecidesTheActions()
    {
        // The first line is 9 characters including the newline, followed by 241 x's, for 250
        // characters in all. That is long enough for both cuts.
        var description = "Line one\n" + new string('x', 241);
        var item = new NftItemDetailModel
        {
            Description = description,
            IsCurrentOwner = true,
            IsCreatorUserId = true,
            CanBurnQuantity = 1,
            Listings = new List<NftItemDetailModel.ListingModel> { new() { IsListingOwner = true } },
            Owners = new List<NftItemDetailModel.OwnerModel> { new() { OwnerName = "ann" } }
        };

        // The share text is the first 200 characters and the first part is the first 190. Their
        // HTML forms turn newlines into <br/>.
        Assert.Equal(description[..200], item.DescriptionSocial);
        Assert.Equal(description[..190], item.DescriptionFirstPart);
        Assert.StartsWith("Line one<br/>xxx", item.DescriptionHtml);
        Assert.Equal(description[..190].Replace("\n", "<br/>"), item.DescriptionFirstPartHtml);
        // An owned listing makes the NFT for sale, and while it is for sale the creator cannot
        // edit it. The owner can still burn it, and a single owner entry makes it single-owner.
        Assert.True(item.IsForSale);
        Assert.False(item.IsCanEditNft);
        Assert.True(item.IsCanBurnNft);
        Assert.True(item.IsShowEllipse);
        Assert.True(item.IsSingleOwner);

        // Text is HTML-encoded before newlines become <br/>, so & and < are escaped.
        item.Description = "Cats & dogs\n<3";
        Assert.Equal(("Cats &amp; dogs<br/>&lt;3", "Cats &amp; dogs<br/>&lt;3"), (item.DescriptionHtml, item.DescriptionFirstPartHtml));
    }

    [Fact]
    public void ItemPage_EditAndBurnBranches()
    {
        var item = new NftItemDetailModel
        {
            IsCreatorUserId = true,
            IsMintProcessing = true,
            Listings = new List<NftItemDetailModel.ListingModel> { new() { IsListingOwner = false } }
        };

        // A creator with no owned listing and no sales can edit. A null description gives an empty
        // share text but a null first part.
        Assert.True(item.IsCanEditNft);
        Assert.Equal(string.Empty, item.DescriptionSocial);
        Assert.Null(item.DescriptionFirstPart);
        Assert.False(item.IsSingleOwner);

        // Any sale ends editing. With no listing owned by the user the NFT is not for sale, and
        // CanBurnQuantity 2 still lets the owner burn it. With no description, no ellipsis is
        // shown.
        item.IsAnySales = true;
        item.IsCurrentOwner = true;
        item.CanBurnQuantity = 2;

        Assert.False(item.IsForSale);
        Assert.False(item.IsCanEditNft);
        Assert.True(item.IsCanBurnNft);
        Assert.False(item.IsShowEllipse);
    }

    [Fact]
    public void ItemGrid_IsForSaleComesFromTheListing()
    {
        // IsForSale is false when there is no ListingDetail, and otherwise follows its IsForSale
        // flag.
        Assert.False(new NftItemGridModel().IsForSale);
        Assert.True(new NftItemGridModel { ListingDetail = new() { IsForSale = true } }.IsForSale);
    }

    /// <summary>
    /// From 50 to 150 gives (150 - 50) / 50 * 100 = 100. A starting value of 0 with a current value
    /// of 10 gives 100, and a current value of 0 gives 0.
    /// </summary>
    [Theory]
    [InlineData("0", "0", "0")]
    [InlineData("50", "0", "0")]
    [InlineData("0", "10", "100")]
    [InlineData("50", "150", "100")]
    public void CollectionGrid_PercentageChange(string before, string now, string expected)
    {
        var collection = new NftCollectionGridModel { CollectionValueXDays = decimal.Parse(before), CollectionValue = decimal.Parse(now) };

        Assert.Equal(decimal.Parse(expected), collection.PercentageChange);
    }

    [Fact]
    public void CollectionAndUserPages_CutTextsForSharingAndHtml()
    {
        var collection = new NftCollectionDetailModel
        {
            Description = "First\n" + new string('d', 250),
            OwnerDescription = "Bio\n" + new string('b', 170)
        };
        var user = new UserDetailModel { Description = new string('u', 250) };

        Assert.Equal(collection.Description[..200], collection.DescriptionSocial);
        Assert.StartsWith("First<br/>ddd", collection.DescriptionHtml);
        // The 174-character owner bio is cut to 160 characters (Bio, the newline and 156 b's),
        // "..." is added, and the newline becomes <br/>.
        Assert.Equal("Bio<br/>" + new string('b', 156) + "...", collection.OwnerDescriptionHtml);
        // The user text has no newline and is cut at 200.
        Assert.Equal(new string('u', 200), user.DescriptionSocial);

        collection.OwnerDescription = "Short\nbio";
        user.Description = " ";

        // A short bio is kept whole, and whitespace-only user text gives an empty share text.
        Assert.Equal("Short<br/>bio", collection.OwnerDescriptionHtml);
        Assert.Equal(string.Empty, user.DescriptionSocial);

        collection.Description = "Cats & dogs\n<3";
        collection.OwnerDescription = "Fish & chips <3";

        Assert.Equal("Cats &amp; dogs<br/>&lt;3", collection.DescriptionHtml);
        // Both HTML texts escape & and <, and newlines become <br/>.
        Assert.Equal("Fish &amp; chips &lt;3", collection.OwnerDescriptionHtml);
    }

    /// <summary>
    /// Sale wins over transfer, transfer over list, and list over mint. With no flag set, the event
    /// is Transfer.
    /// </summary>
    [Theory]
    [InlineData(false, false, false, false, NftEventType.Transfer)]
    [InlineData(true, true, true, true, NftEventType.Sale)]
    [InlineData(false, true, true, true, NftEventType.Transfer)]
    [InlineData(false, false, true, true, NftEventType.List)]
    [InlineData(false, false, false, true, NftEventType.Minted)]
    public void Activity_EventFollowsFlagPriority(bool sale, bool transfer, bool list, bool mint, NftEventType expected)
    {
        var activity = new NftActivityModel { IsSale = sale, IsTransfer = transfer, IsList = list, IsMint = mint };

        Assert.Equal(expected, activity.Event);
    }

    /// <summary>
    /// An undefined chain value gives an empty icon. The collection activity follows the same
    /// list-event rule.
    /// </summary>
    [Theory]
    [InlineData(Blockchain.Stellar, "icon-stellar icon-stellar-color")]
    [InlineData(Blockchain.BuyersChoice, "icon-lata-minting icon-lata-minting-color")]
    [InlineData((Blockchain)9, "")]
    public void Activity_CurrencyIconFollowsTheChain(Blockchain chain, string icon)
    {
        var activity = new NftCollectionActivityModel { Chain = chain, IsList = true, NftName = "Sunset" };

        Assert.Equal(icon, activity.CurrencyIcon);
        Assert.Equal(NftEventType.List, activity.Event);
    }
}

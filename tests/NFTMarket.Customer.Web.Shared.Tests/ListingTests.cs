/*
 * Checks the listing step of the mint form: the fee, royalty and proceeds texts, the currency
 * format for each chain, the Duration text that stands for a start and end date, and the listing
 * validator's price, count, buyer and date rules. FixedPriceListing builds a fixed-price sale with
 * a 2.5% fee, a 1% share and a 10% royalty, which tests then change. Format is the date pattern
 * used by the Duration text, so texts built here parse back.
 */
using NFTMarket.Customer.Web.Shared.Enums;
using Xunit;
using static NFTMarket.Customer.Web.Shared.Models.Create.CreateSingleModel;

namespace NFTMarket.Customer.Web.Shared.Tests;

public class ListingTests
{
    /// <summary>
    /// Gives texts such as "Jun 01 2030, 10:00 AM". Minutes are kept, but seconds are dropped.
    /// </summary>
    private const string Format = "MMM dd yyyy, h:mm tt";

    /// <summary>
    /// The reserved-buyer list is empty, so the blank-address rule has nothing to reject.
    /// </summary>
    private static Step5ListingModel FixedPriceListing(Blockchain chain, decimal price) => new()
    {
        Blockchain = chain,
        IsSaleFixedPrice = true,
        FixedPrice = price,
        ServiceFeePercentage = 2.5m,
        ServiceFeeReceivePrivezoPercentage = 1m,
        Royalties = 10m,
        ReservedForBuyers = new List<Wallet>()
    };

    [Fact]
    public void Listing_ShowsFeesRoyaltyAndProceedsAndIsValid()
    {
        var listing = FixedPriceListing(Blockchain.Stellar, 100m);
        listing.IsForSale = true;
        listing.NumberToBeSold = 1;
        listing.NumberOwned = 1;

        // For a price of 100, the 2.5% fee gives 2.5, the 10% royalty gives 10 and the 1% share
        // gives 1. The seller gets 100 - 2.5 - 10 = 87.5, so the 1% share is not taken off again.
        Assert.Equal("2.5 XLM", listing.ServiceFeeAmountFormatted);
        Assert.Equal("10 XLM", listing.RoyaltiesAmountFormatted);
        Assert.Equal("1 XLM", listing.ServiceFeeReceivePrivezoAmountFormatted);
        Assert.Equal("87.5 XLM", listing.SellerReceiveFormatted);
        Assert.True(new Step5ListingModel.Validator().Validate(listing).IsValid);
    }

    [Theory]
    [InlineData(Blockchain.Ethereum, "0.5", ".5 ETH")]
    [InlineData(Blockchain.Polygon, "12", "12 MATIC")]
    [InlineData(Blockchain.BuyersChoice, "5", "US$5")]
    [InlineData(null, "5.25", "5.25")]
    public void Listing_CurrencyFormatFollowsTheChain(Blockchain? chain, string price, string expected)
    {
        // Ethereum drops the leading zero, BuyersChoice shows US dollars, and no chain gives the
        // plain number.
        var listing = new Step5ListingModel { Blockchain = chain };

        Assert.Equal(expected, decimal.Parse(price).ToString(listing.CurrencyFormat));
    }

    [Fact]
    public void Listing_TakesNoRoyaltyFromTheCreatorAndNoFeesOnOffers()
    {
        var listing = FixedPriceListing(Blockchain.Polygon, 200m);
        // A creator pays no royalty: 200 less the 2.5% fee of 5 leaves 195.
        listing.IsCreator = true;

        Assert.Equal(string.Empty, listing.RoyaltiesAmountFormatted);
        Assert.Equal("195 MATIC", listing.SellerReceiveFormatted);

        // For an offer sale with a reserve price of 0, the fee texts are empty.
        listing.IsSaleFixedPrice = false;
        listing.IsSaleOffers = true;
        listing.OfferReservePrice = 0;

        Assert.Equal(string.Empty, listing.ServiceFeeAmountFormatted);
        Assert.Equal(string.Empty, listing.ServiceFeeReceivePrivezoAmountFormatted);
    }

    [Fact]
    public void Listing_DurationTextSetsAndIsBuiltFromTheDates()
    {
        var start = new DateTime(2030, 6, 1, 10, 0, 0);
        // Setting Duration parses its two halves into DurationStart and DurationEnd.
        var listing = new Step5ListingModel { Duration = "Jun 01 2030, 10:00 AM - Jun 30 2030, 10:00 PM" };

        Assert.Equal(start, listing.DurationStart);
        Assert.Equal(new DateTime(2030, 6, 30, 22, 0, 0), listing.DurationEnd);

        // Changing a date rebuilds the Duration text from both dates.
        listing.DurationEnd = start.AddDays(1);

        Assert.Equal("Jun 01 2030, 10:00 AM - Jun 02 2030, 10:00 AM", listing.Duration);
    }

    /// <summary>
    /// One date, three dates, a badly formatted half or null clears both dates and leaves Duration
    /// empty.
    /// </summary>
    [Theory]
    [InlineData("Jun 01 2030, 10:00 AM")]
    [InlineData("Jun 01 2030, 10:00 AM - Jun 30 2030, 10:00 PM - Jul 01 2030, 10:00 PM")]
    [InlineData("Jun 01 2030, 10:00 AM - 30/06/2030")]
    [InlineData(null)]
    public void Listing_DurationThatIsNotTwoParsableDatesClearsBoth(string text)
    {
        var listing = new Step5ListingModel { DurationStart = DateTime.Now, DurationEnd = DateTime.Now.AddDays(1) };

        listing.Duration = text;

        Assert.Null(listing.DurationStart);
        Assert.Null(listing.DurationEnd);
        Assert.Equal(string.Empty, listing.Duration);
    }

    [Theory]
    [InlineData(Blockchain.Stellar, "5", "Must be 5 or greater")]
    [InlineData(Blockchain.Ethereum, "0.005", "Must be 0.005 or greater")]
    [InlineData(Blockchain.Polygon, "10", "Must be 10 or greater")]
    [InlineData(Blockchain.BuyersChoice, "5", "Must be 5 or greater")]
    public void Listing_EachChainHasItsMinimumFixedPrice(Blockchain chain, string minimum, string message)
    {
        var validator = new Step5ListingModel.Validator();
        var atMinimum = FixedPriceListing(chain, decimal.Parse(minimum));
        // A price 0.001 below each minimum, for example 4.999 on Stellar, fails with one message
        // naming the minimum.
        var below = FixedPriceListing(chain, decimal.Parse(minimum) - 0.001m);

        Assert.True(validator.Validate(atMinimum).IsValid);
        Assert.Equal(message, Assert.Single(validator.Validate(below).Errors).ErrorMessage);
    }

    /// <summary>
    /// Selling zero is rejected, and selling 3 of 2 owned is rejected unless IsHasSale is set,
    /// which lifts the ownership check.
    /// </summary>
    [Theory]
    [InlineData(0, 1, false, "Must be greater than 0")]
    [InlineData(3, 2, false, "You cannot list more items than you own")]
    [InlineData(3, 2, true, null)]
    public void Listing_CountMustFitWhatIsOwnedUntilThereIsASale(int toSell, int owned, bool hasSale, string message)
    {
        var listing = FixedPriceListing(Blockchain.Stellar, 10m);
        listing.IsForSale = true;
        listing.NumberToBeSold = toSell;
        listing.NumberOwned = owned;
        listing.IsHasSale = hasSale;

        var errors = new Step5ListingModel.Validator().Validate(listing).Errors;

        Assert.Equal(message == null ? Array.Empty<string>() : new[] { message }, errors.Select(e => e.ErrorMessage));
    }

    [Fact]
    public void Listing_ReportsBlankBuyersMissingTypeChainAndReservePrice()
    {
        var validator = new Step5ListingModel.Validator();
        // A standalone listing needs a chain and a listing type. Of the two addresses, only the
        // blank one is rejected.
        var listing = new Step5ListingModel
        {
            IsListingStandalone = true,
            ReservedForBuyers = new List<Wallet> { new() { Address = "GABC" }, new() { Address = " " } }
        };

        Assert.Equal(
            new[] { "Blockchain required", "Choose a listing type", "Enter or remove empty addresses" },
            validator.Validate(listing).Errors.Select(e => e.ErrorMessage));

        // Once the chain and addresses are fixed, an offer sale with a reserve of 0 fails only on
        // price.
        listing.IsSaleOffers = true;
        listing.OfferReservePrice = 0;
        listing.Blockchain = Blockchain.Stellar;
        listing.ReservedForBuyers.RemoveAt(1);

        Assert.Equal("Enter a valid price", Assert.Single(validator.Validate(listing).Errors).ErrorMessage);
    }

    [Fact]
    public void Listing_DatesMustBeGivenAndEndAfterNow()
    {
        var validator = new Step5ListingModel.Validator();
        var listing = FixedPriceListing(Blockchain.Stellar, 10m);
        listing.IsSpecifyListingDates = true;

        // With dates required but unset, both dates fail as missing, and the end date also fails
        // the after-now check.
        Assert.Equal(
            new[] { ("DurationStart", "Duration is required"), ("DurationEnd", "Duration is required"), ("DurationEnd", "End date must be after now") },
            validator.Validate(listing).Errors.Select(e => (e.PropertyName, e.ErrorMessage)));

        // A range entirely in the past fails only the end check, so a start date in the past is
        // allowed.
        listing.Duration = $"{DateTime.Now.AddDays(-2).ToString(Format)} - {DateTime.Now.AddDays(-1).ToString(Format)}";

        Assert.Equal("End date must be after now", Assert.Single(validator.Validate(listing).Errors).ErrorMessage);

        // A start at now, cut to the minute, is still accepted when the end is a day later.
        listing.Duration = $"{DateTime.Now.ToString(Format)} - {DateTime.Now.AddDays(1).ToString(Format)}";

        Assert.True(validator.Validate(listing).IsValid);
    }
}

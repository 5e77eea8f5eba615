/*
 * Checks the JSON wire form of the create, item detail and profile models with System.Text.Json.
 * Models are serialised, inspected by key with JsonDocument and read back. This shows the short
 * name each property uses, which values are computed on write and ignored on read, and which
 * page-only state is never written.
 */
using System.Text.Json;
using NFTMarket.Customer.Web.Shared.Enums;
using NFTMarket.Customer.Web.Shared.Models.Api.Buying;
using NFTMarket.Customer.Web.Shared.Models.Api.Nfts;
using NFTMarket.Customer.Web.Shared.Models.Api.Profile;
using NFTMarket.Customer.Web.Shared.Models.Create;
using Xunit;

namespace NFTMarket.Customer.Web.Shared.Tests;

public class JsonWireTests
{
    [Fact]
    public void CreateSingle_RoundTripsUnderItsShortNames()
    {
        // CurrentStep is set so the test can show that it is not written.
        var model = new CreateSingleModel { CollectionName = "Skies", CurrentStep = 3 };
        model.Step1.Blockchain = Blockchain.Ethereum;
        model.Step3.NftBlobName = "sunset.png";
        model.Step4.Properties.Add(new CreateSingleModel.NftProperty { Property = "Mood", Value = "Calm" });
        model.Step5Listing.FixedPrice = 0.5m;
        model.Step5Listing.Duration = "Jun 01 2030, 10:00 AM - Jun 30 2030, 10:00 PM";

        var json = JsonSerializer.Serialize(model);
        var root = JsonDocument.Parse(json).RootElement;

        Assert.Equal("Skies", root.GetProperty("name").GetString());
        // Ethereum is written as the number 1 under s1.ch.
        Assert.Equal(1, root.GetProperty("s1").GetProperty("ch").GetInt32());
        // nftft is computed from the blob name and written out.
        Assert.Equal("png", root.GetProperty("s3").GetProperty("nftft").GetString());
        Assert.Equal("Calm", root.GetProperty("s4").GetProperty("props")[0].GetProperty("val").GetString());
        // The listing dates travel as the single Duration text under dates.
        Assert.Equal("Jun 01 2030, 10:00 AM - Jun 30 2030, 10:00 PM", root.GetProperty("s5").GetProperty("dates").GetString());
        Assert.False(root.TryGetProperty("CurrentStep", out _));

        var back = JsonSerializer.Deserialize<CreateSingleModel>(json);

        // Reading back parses the Duration text into DurationEnd, and the listing comes back as a
        // fixed-price sale.
        Assert.Equal((Blockchain?)Blockchain.Ethereum, back.Step1.Blockchain);
        Assert.Equal("Mood", back.Step4.Properties.Single().Property);
        Assert.Equal(new DateTime(2030, 6, 30, 22, 0, 0), back.Step5Listing.DurationEnd);
        Assert.True(back.Step5Listing.IsSaleFixedPrice);
    }

    [Fact]
    public void ComputedValues_AreWrittenButNotReadBack()
    {
        // The nftft and tpc values in the input are ignored. The file type is recomputed from
        // nftblb, and with no fee set, PriceMinusFee equals pc, 10, not 3.
        var step3 = JsonSerializer.Deserialize<CreateSingleModel.Step3Model>("{\"nftblb\":\"a.png\",\"nftft\":\"gif\"}");
        var buy = JsonSerializer.Deserialize<CanBuyCheckRequestModel>("{\"pc\":10,\"tpc\":3}");

        Assert.Equal("png", step3.NftFileType);
        Assert.Equal(10m, buy.PriceMinusFee);
    }

    [Fact]
    public void ItemDetail_RoundTripsListingsAndOwners()
    {
        var item = new NftItemDetailModel
        {
            Name = "Sunset",
            IsCurrentOwner = true,
            Listings = new List<NftItemDetailModel.ListingModel> { new() { UnitPriceCrypto = 12m, Quantity = 2, IsListingOwner = true } },
            Owners = new List<NftItemDetailModel.OwnerModel> { new() { OwnerName = "ann", Quantity = 2 } }
        };

        var json = JsonSerializer.Serialize(item);
        var back = JsonSerializer.Deserialize<NftItemDetailModel>(json);

        // IsForSale is computed from the owned listing and written as ifs. Listings go under lstg,
        // with the unit price as up.
        Assert.Contains("\"ifs\":true", json);
        Assert.Contains("\"lstg\":[{\"up\":12,", json);
        Assert.Equal(("Sunset", 12m, 2, "ann"), (back.Name, back.Listings.Single().UnitPriceCrypto, back.Listings.Single().Quantity, back.Owners.Single().OwnerName));
        // After reading back, IsForSale is recomputed from the listing as true.
        Assert.True(back.IsForSale);
    }

    [Fact]
    public void UserProfile_RoundTripsAndLeavesPageStateOut()
    {
        var profile = new UserProfileModel { Username = "ann", Website = "https://ann.example", IsUrlAvailable = true, IsCheckingUrl = true };

        var json = JsonSerializer.Serialize(profile);
        var back = JsonSerializer.Deserialize<UserProfileModel>(json);

        Assert.Contains("\"un\":\"ann\"", json);
        Assert.Contains("\"iua\":true", json);
        // IsCheckingUrl is never written, so it comes back false.
        Assert.DoesNotContain("IsCheckingUrl", json);
        Assert.Equal(("ann", "https://ann.example", (bool?)true, false), (back.Username, back.Website, back.IsUrlAvailable, back.IsCheckingUrl));
    }
}

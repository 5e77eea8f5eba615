/*
 * Checks the search and generic API reply models against their short JSON and query-string names.
 * The search model turns its filters into a query string and maps C# property names to JSON keys.
 * Reply, grid and status models are read from JSON with short keys. It also pins which filters
 * count as a user search, when a grid tracker is empty, the two-box agreement rule and the failure
 * and reset flow of the manage-form base class.
 */
using System.Text.Json;
using NFTMarket.Customer.Web.Shared.Enums;
using NFTMarket.Customer.Web.Shared.Extensions;
using NFTMarket.Customer.Web.Shared.Models.Api;
using NFTMarket.Customer.Web.Shared.Models.Api.Nfts;
using NFTMarket.Customer.Web.Shared.Models.Api.Search;
using NFTMarket.Customer.Web.Shared.Models.Login;
using Xunit;

namespace NFTMarket.Customer.Web.Shared.Tests;

public class ApiAndSearchTests
{
    [Fact]
    public void Search_BuildsTheQueryAndReadsTheReply()
    {
        // Polygon is written as 2 in the query string. Unset boolean flags still appear as False,
        // while unset text and range fields are left out.
        var search = new NftItemGridSearchModel { Name = "sun & sea", Chain = Blockchain.Polygon, PriceRangeMin = 1.5m };

        Assert.True(search.IsSearch);
        // The name is form-encoded, with the space as + and & as %26, and it comes after the flags
        // and price.
        Assert.Equal("ch=2&ie=False&ibn=False&iofo=False&prmin=1.5&ivuo=False&iuc=False&nm=sun+%26+sea", search.ToQuerystring());
        // GetJsonProperty maps a C# property name to its JSON key, here CollectionName to colnm.
        Assert.Equal("colnm", search.GetJsonProperty("CollectionName"));

        // In search replies, col, nft and u hold collections, NFTs and users. nm is read as Name
        // for collections and as Username for users.
        var reply = JsonSerializer.Deserialize<SearchResultModel>(
            "{\"col\":[{\"url\":\"/c/skies\",\"nm\":\"Skies\",\"cn\":\"ann\"}],\"nft\":[],\"u\":[{\"url\":\"/u/bob\",\"nm\":\"bob\",\"av\":\"a.png\"}]}");

        Assert.Equal("Skies", reply.Collections.Single().Name);
        Assert.Empty(reply.NFTs);
        Assert.Equal("bob", reply.Users.Single().Username);

        // Grid replies use gri for items, grto for the total, grpg for the page and grpgs for the
        // page count.
        var grid = JsonSerializer.Deserialize<GridResultModel<NftItemGridModel>>("{\"gri\":[{\"nm\":\"Sunset\"}],\"grto\":41,\"grpg\":2,\"grpgs\":3}");

        Assert.Equal(("Sunset", 41, 2, 3), (grid.Items.Single().Name, grid.Total, grid.Page, grid.Pages));
    }

    /// <summary>
    /// A name that differs only in case, or a computed property such as IsSearch, gives an empty
    /// string instead of a key.
    /// </summary>
    [Theory]
    [InlineData("collectionName")]
    [InlineData("IsSearch")]
    public void Search_JsonPropertyOnlyForExactSettableNames(string propertyName)
    {
        Assert.Equal(string.Empty, new NftItemGridSearchModel().GetJsonProperty(propertyName));
    }

    [Fact]
    public void Search_IsSearchIgnoresBlankAndNonUserFilters()
    {
        Assert.False(new NftItemGridSearchModel().IsSearch);
        // A blank name, an empty tag list, a chain and the open-for-offers flag do not make
        // IsSearch true, but a non-empty tag list does.
        Assert.False(new NftItemGridSearchModel { Name = "  ", Tags = new List<string>(), Chain = Blockchain.Stellar, IsOpenForOffers = true }.IsSearch);
        Assert.True(new NftItemGridSearchModel { Tags = new List<string> { "sky" } }.IsSearch);
    }

    [Fact]
    public void Grid_TrackerIsEmptyOnlyWithoutRows()
    {
        // A tracker with only PageSize set is empty, while the JSON with gtgt 3 reads back as not
        // empty.
        Assert.True(new GridTracker { PageSize = 20 }.IsEmpty);
        Assert.False(JsonSerializer.Deserialize<GridTracker>("{\"gtgt\":3,\"gtie\":true}").IsEmpty);
    }

    [Fact]
    public void ApiReplies_AreReadUnderTheirJsonNames()
    {
        // emsgt 2 maps to ApiResultMessageType.Warning, and ints maps to IsNavigateToSignIn.
        var api = JsonSerializer.Deserialize<ApiModel>("{\"emsg\":\"Saved\",\"emsgt\":2,\"ints\":true}");
        // ActionResultModel reads its message from gri, but IsSuccess and Errors under their C#
        // names.
        var action = JsonSerializer.Deserialize<ActionResultModel>("{\"gri\":\"Done\",\"IsSuccess\":true,\"Errors\":[\"none\"]}");
        var single = JsonSerializer.Deserialize<SingleResultModel>("{\"s\":\"photo.png\",\"sb\":true,\"si\":7,\"is\":true}");
        // One true chain flag is enough for IsSignedInAny. A default model with no flag set gives
        // false.
        var chains = JsonSerializer.Deserialize<ConnectedChainsModel>("{\"pol\":false,\"eth\":true,\"ste\":false}");

        Assert.Equal(("Saved", ApiResultMessageType.Warning, true), (api.ResultUiMessage, api.ResultUiMessageType, api.IsNavigateToSignIn));
        Assert.Equal(("Done", true, "none"), (action.Message, action.IsSuccess, action.Errors.Single()));
        Assert.Equal(("photo.png", true, 7, true), (single.Single, single.SingleBool, single.SingleInt, single.IsSuccess));
        Assert.True(chains.IsSignedInAny);
        Assert.False(new ConnectedChainsModel().IsSignedInAny);
        // IsAgreed needs both the age box and the terms box checked.
        Assert.True(new TermsOfServiceModel { IsCheckedAge = true, IsCheckedTosAgree = true }.IsAgreed);
        Assert.False(new TermsOfServiceModel { IsCheckedAge = true }.IsAgreed);
    }

    [Fact]
    public void FormState_FailureGivesADefaultMessageAndResetClearsIt()
    {
        // A new form with the default Id reports IsNew, and with IsFail unset it reports
        // IsSuccess.
        var form = new ManageViewModelBase();

        Assert.True(form.IsNew);
        Assert.True(form.IsSuccess);

        // Setting IsFail with no message supplies a default message.
        form.IsFail = true;

        Assert.False(form.IsSuccess);
        Assert.Equal("Unable to complete request", form.Message);

        // ResetStatus clears the failure and empties the message.
        form.ResetStatus();

        Assert.Equal((false, true, ""), (form.IsFail, form.IsSuccess, form.Message));

        // A non-default Id ends IsNew, and a message set before failing is kept instead of the
        // default.
        form.Id = 4;
        form.Message = "Name taken";
        form.IsFail = true;

        Assert.False(form.IsNew);
        Assert.Equal("Name taken", form.Message);
    }
}

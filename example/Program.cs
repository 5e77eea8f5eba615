// Plays the mint page: reads a CreateSingleModel from its JSON wire form, runs the model's own
// validators and prints the listing's computed amounts.
using System.Text.Json;
using FluentValidation;
using NFTMarket.Customer.Web.Shared.Models.Create;

// Stops with exit code 1 when no path is given or the file does not exist, so every later step can
// read args[0] as an existing file.
if (args.Length == 0 || !File.Exists(args[0]))
{
    Console.WriteLine("usage: dotnet run --project example -- <mint.json>");
    return 1;
}

// The keys must use the model's JSON names, such as name, s1 and s5, not its C# property names.
var model = JsonSerializer.Deserialize<CreateSingleModel>(File.ReadAllText(args[0]))!;

// The whole-model validator and each step validator run one after another, so one input can report
// failures from several of them. Failures are only printed and never change the exit code.
Report("CreateSingleModel", new CreateSingleModel.Validator(), model);
Report("Step1", new CreateSingleModel.Step1Model.Validator(), model.Step1);
Report("Step3", new CreateSingleModel.Step3Model.Validator(), model.Step3);
Report("Step4", new CreateSingleModel.Step4Model.Validator(), model.Step4);
Report("Step5Listing", new CreateSingleModel.Step5ListingModel.Validator(), model.Step5Listing);

// These texts are computed by the listing from its price, fee and royalty fields, so they reflect
// whatever the JSON set there.
var listing = model.Step5Listing;
Console.WriteLine($"Service fee: {listing.ServiceFeeAmountFormatted}");
Console.WriteLine($"Royalty: {listing.RoyaltiesAmountFormatted}");
Console.WriteLine($"Seller receives: {listing.SellerReceiveFormatted}");
Console.WriteLine($"Duration: {listing.Duration}");
Console.WriteLine($"Share: {model.SocialMediaMessage}");
return 0;

// Prints either "name: valid" or one line per failure, giving the property name and message in the
// validator's order.
static void Report<T>(string name, IValidator<T> validator, T instance)
{
    var result = validator.Validate(instance);
    if (result.IsValid)
    {
        Console.WriteLine($"{name}: valid");
        return;
    }

    foreach (var failure in result.Errors)
    {
        Console.WriteLine($"{name}: {failure.PropertyName}: {failure.ErrorMessage}");
    }
}

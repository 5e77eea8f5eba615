using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api;

/// <summary>
/// A base code like CRUD (create, read, update, delete) we need to know the id of the model its targeting.
/// Yes it makes sense for the IActionResultModel.Message aswell
/// backend calls from MVC controllers to api endpoint and back with IActionResultModel
/// </summary>
public class ManageViewModelBase : IManageViewModelBase
{
    /// <summary>
    /// Default text used when a failure is flagged and no message was given.
    /// </summary>
    private const string ErrorMessage = "Unable to complete request";

    public int Id { get; set; }
    public string IdString { get; set; }
    public long IdLong { get; set; }

    public bool IsNew
    {
        get
        {
            // An Id of 0 marks an unsaved record; IdString and IdLong play no part here.
            return Id == 0;
        }
    }

    public string Message { get; set; }

    public bool IsSuccess
    {
        get
        {
            return !IsFail;
        }
    }

    private bool _isFail;

    public bool IsFail
    {
        get
        {
            return _isFail;
        }
        set
        {
            // Fills Message only when it is empty, so a message set beforehand is kept; set
            // Message first to report a specific error.
            _isFail = value;

            if (string.IsNullOrEmpty(Message))
            {
                Message = _isFail ? ErrorMessage : null;
            }
        }
    }

    public void ResetStatus()
    {
        // Clearing the flag first keeps the error text from being reapplied, then Message is
        // blanked.
        IsFail = false;
        Message = string.Empty;
    }
}

/*
 * Sends one SMS text to several phone numbers through TopluSmsApiSender and reports the outcome
 * through ResultText, IsSuccess and IsFailure. Credentials are read from application settings at
 * each send, not stored in the model. SendCommand is enabled only while both phone numbers and
 * message text are non-blank. The model's PropertyChanged handler re-queries that state whenever
 * either field changes.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.TopluSms.Wpf.ViewModels;

public class TopluSmsApiSenderViewModel : SimpleViewModel<TopluSmsApiSenderModel>
{
    private string resultText;
    private bool isSuccess;
    private bool isFailure;

    private IApplicationSettings applicationSettings =>
        HostManager.GetRequiredService<IApplicationSettings>();

    public TopluSmsApiSenderViewModel()
    {
        Model = new TopluSmsApiSenderModel();

        TitleResourceKey = "TopluSmsApiSenderTitle";

        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 300,
            Width = 520,
        };

        SendCommand = new AsyncCommand(OnSendAsync, OnCanSend);

        // Without this handler, the command's enabled state would not be re-evaluated when those
        // two fields change.
        Model.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case "PhoneNumbers":
                case "MessageText":
                    SendCommand.RaiseCanExecuteChanged();
                    break;
            }
        };



    }

    public IAsyncCommand SendCommand { get; }

    public string ResultText
    {
        get => resultText;
        set
        {
            if (resultText != value)
            {
                resultText = value;
                OnPropertyChanged(nameof(ResultText));
            }
        }
    }

    public bool IsSuccess
    {
        get => isSuccess;
        set
        {
            if (isSuccess != value)
            {
                isSuccess = value;
                OnPropertyChanged(nameof(IsSuccess));
            }
        }
    }

    public bool IsFailure
    {
        get => isFailure;
        set
        {
            if (isFailure != value)
            {
                isFailure = value;
                OnPropertyChanged(nameof(IsFailure));
            }
        }
    }

    private bool OnCanSend()
    {
        return !string.IsNullOrWhiteSpace(Model.PhoneNumbers)
               && !string.IsNullOrWhiteSpace(Model.MessageText);
    }

    private async Task OnSendAsync()
    {
        // Both flags are cleared up front, so an early return below leaves them false with only
        // ResultText set; the finally block still resets IsLoading.
        IsLoading = true;
        IsSuccess = false;
        IsFailure = false;

        try
        {
            var options = new TopluSmsApiSenderOptions
            {
                Key = applicationSettings.GetPropertyValue<string>("TopluSmsApiKey"),
                Hash = applicationSettings.GetPropertyValue<string>("TopluSmsApiHash"),
                Sender = applicationSettings.GetPropertyValue<string>("TopluSmsApiSender"),
            };

            // Any blank key, hash or sender stops the send before recipients are parsed or a
            // request is made.
            if (string.IsNullOrWhiteSpace(options.Key) ||
                string.IsNullOrWhiteSpace(options.Hash) ||
                string.IsNullOrWhiteSpace(options.Sender))
            {
                ResultText = L["TopluSmsApiMissingSettingsMessage"];
                return;
            }

            List<string> numbers = SplitNumbers(Model.PhoneNumbers);

            if (numbers.Count == 0)
            {
                ResultText = L["TopluSmsApiInvalidRecipientsMessage"];
                return;
            }

            // A fresh HttpClient is created for this send and disposed when the method exits.
            using var httpClient = new HttpClient();

            var sender = new TopluSmsApiSender(httpClient, options, L, null);

            var result = await sender.SendAsync(
                    Model.MessageText,
                    numbers)
                .ConfigureAwait(false);

            // Null fields become empty strings so the failure message formats them as blanks.
            var statusCode = result.StatusCode ?? string.Empty;
            var statusMessage = result.StatusMessage ?? string.Empty;
            var orderId = result.OrderId ?? string.Empty;

            if (result.IsSuccess)
            {
                IsSuccess = true;
                // A blank order id falls back to the plain success message; otherwise the id fills
                // the resource's first format slot.
                ResultText = string.IsNullOrWhiteSpace(orderId)
                    ? L["TopluSmsApiSendSuccessMessage"]
                    : string.Format(
                        L["TopluSmsApiSendSuccessWithOrderIdMessage"],
                        orderId);
            }
            else
            {
                IsFailure = true;
                // Status code and status message are the first and second format arguments of the
                // failure resource.
                ResultText = string.Format(
                    L["TopluSmsApiSendFailedMessage"],
                    statusCode,
                    statusMessage);
            }
        }
        catch (Exception ex)
        {
            // Any exception, including one from the settings lookup or the sender, is shown by its
            // message text and counts as a failure.
            IsFailure = true;
            ResultText = ex.Message;
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Splits on commas, semicolons, tabs, spaces and line breaks, then drops duplicates while
    /// keeping first-occurrence order. For example, "5551112233; 5554445566\n5551112233" yields two
    /// numbers. A number typed with inner spaces, such as "555 111", becomes two entries.
    /// </summary>
    private static List<string> SplitNumbers(string input)
    {
        return (input ?? string.Empty)
            .Split(new[] { ',', ';', '\n', '\r', '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(x => x.Trim())
            .Where(x => x.Length > 0)
            .Distinct()
            .ToList();
    }
}

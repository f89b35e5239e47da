/*
 * Dialog view model that sends one text message to several WhatsApp numbers. SendCommand is
 * enabled only while both the phone-number text and the message text are non-blank, and a model
 * PropertyChanged handler re-checks that. OnSendAsync reads the sender options from application
 * settings and splits the recipient text. It then sends to each number in turn through one
 * WhatsAppBusinessSender and reports the outcome through ResultText, IsSuccess and IsFailure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using DevExpress.Mvvm;
using Obmerio.Communication.WhatsApp;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.WhatsApp.Wpf.ViewModels;

public class WhatsAppBusinessApiSenderViewModel : SimpleViewModel<WhatsAppBusinessApiSenderModel>
{
    public IAsyncCommand? SendCommand { get; }

    private string resultText;
    public string ResultText
    {
        get => resultText;
        set
        {
            // Change notification is raised only when the value actually differs.
            if (resultText != value)
            {
                resultText = value;
                OnPropertyChanged(nameof(ResultText));
            }
        }
    }

    private bool isSuccess;
    public bool IsSuccess
    {
        get => isSuccess;
        set
        {
            if (isSuccess == value) return;
            isSuccess = value;
            OnPropertyChanged(nameof(IsSuccess));
        }
    }

    private bool isFailure;
    public bool IsFailure
    {
        get => isFailure;
        set
        {
            if (isFailure == value) return;
            isFailure = value;
            OnPropertyChanged(nameof(IsFailure));
        }
    }

    /// <summary>
    /// Looked up on each access rather than stored.
    /// </summary>
    private IApplicationSettings? applicationSettings =>
        HostManager.GetRequiredService<IApplicationSettings>();

    public WhatsAppBusinessApiSenderViewModel()
    {
        Model = new WhatsAppBusinessApiSenderModel();
        TitleResourceKey = "WhatsAppBusinessApiSenderTitle";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 300,
            Width = 520
        };

        SendCommand = new AsyncCommand(OnSendAsync, OnCanSend);

        // Only these two properties feed OnCanSend, so other model changes do not re-query the
        // command.
        Model.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(Model.PhoneNumbers):
                case nameof(Model.MessageText):
                    SendCommand.RaiseCanExecuteChanged();
                    break;
            }
        };
    }

    private bool OnCanSend()
    {
        return !string.IsNullOrWhiteSpace(Model.PhoneNumbers) && !string.IsNullOrWhiteSpace(Model.MessageText);
    }

    private async System.Threading.Tasks.Task OnSendAsync()
    {
        // Clearing the flags and text first removes the previous outcome; the finally block resets
        // IsLoading on every exit path.
        IsLoading = true;
        IsSuccess = false;
        IsFailure = false;
        ResultText = string.Empty;

        try
        {
            var options = new WhatsAppBusinessSenderOptions
            {
                PhoneNumberId = applicationSettings.GetPropertyValue<string>("WhatsAppBusinessPhoneNumberId"),
                AccessToken = applicationSettings.GetPropertyValue<string>("WhatsAppBusinessAccessToken"),
                ApiVersion = applicationSettings.GetPropertyValue<string>("WhatsAppBusinessApiVersion")
            };

            // ApiVersion is not checked here. A blank phone number id or token ends the send
            // before any request, with neither IsSuccess nor IsFailure set.
            if (string.IsNullOrWhiteSpace(options.PhoneNumberId) || string.IsNullOrWhiteSpace(options.AccessToken))
            {
                ResultText = L["WhatsAppBusinessMissingSettingsMessage"];
                return;
            }

            var numbers = SplitNumbers(Model.PhoneNumbers);
            // For example, input made only of separators such as " , ;" yields no numbers.
            if (numbers.Count == 0)
            {
                ResultText = L["WhatsAppBusinessInvalidRecipientsMessage"];
                return;
            }

            // One HttpClient serves all recipients of this send and is disposed when the method
            // ends.
            using var httpClient = new HttpClient();
            var sender = new WhatsAppBusinessSender(httpClient, options, L);
            var results = new List<WhatsAppBusinessSendResult>();
            // Sends run one after another; an exception from any of them skips the remaining
            // numbers and goes to the catch block.
            foreach (var n in numbers)
            {
                var r = await sender.SendTextAsync(Model.MessageText, n).ConfigureAwait(false);
                results.Add(r);
            }

            var successCount = results.Count(x => x.IsSuccess);
            var failed = results.Where(x => !x.IsSuccess).ToList();

            // Example: three numbers that all succeed set IsSuccess and format the message with 3.
            if (failed.Count == 0)
            {
                IsSuccess = true;
                ResultText = string.Format(L["WhatsAppBusinessSendSuccessMessage"], successCount);
                return;
            }

            // Example: five numbers with two failures give successCount 3; only the first
            // failure's status code and message are shown, with null replaced by an empty string.
            IsFailure = true;
            var firstFail = failed.First();
            ResultText = string.Format(
                L["WhatsAppBusinessSendFailedMessage"],
                successCount,
                firstFail.StatusCode ?? string.Empty,
                firstFail.StatusMessage ?? string.Empty);
        }
        catch (Exception ex)
        {
            // Any exception, including one from reading settings, ends up as its raw message in
            // ResultText.
            IsFailure = true;
            ResultText = ex.Message;
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Splits on commas, semicolons, line breaks, tabs and spaces, then drops duplicates by exact
    /// text. Example: "111, 222;111\n333" gives 111, 222 and 333. "+111" and "111" would both be
    /// kept.
    /// </summary>
    private static List<string> SplitNumbers(string input)
    {
        var parts = (input ?? string.Empty)
            .Split(new[] { ',', ';', '\n', '\r', '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);

        return parts.Select(x => x.Trim()).Where(x => x.Length > 0).Distinct().ToList();
    }
}

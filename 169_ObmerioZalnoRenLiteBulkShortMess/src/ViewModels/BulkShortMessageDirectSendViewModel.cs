/*
 * Sends one SMS to a single customer through the TopluSms API and records it as a one-item batch.
 * The phone, template and text setters re-evaluate SendMessageCommand, whose CanExecute is
 * CanSendMessage. SendMessageAsync checks the text length and the API settings, sends, and turns
 * the outcome or any exception into an item status and result text. It then saves the batch
 * through IBulkShortMessageAppService before reporting, while isSending blocks a second send.
 */
using System.Net.Http;
using System.Collections.ObjectModel;
using DevExpress.Mvvm;
using Obmerio.Communication.TopluSms;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.ViewModels;

public class BulkShortMessageDirectSendViewModel : SimpleViewModel
{
    /// <summary>
    /// Compared with the trimmed text's character count, so 175 characters after trimming are
    /// refused with a warning showing 175/160.
    /// </summary>
    private const int SmsTextMaxLength = 160;
    private ObservableCollection<string> phoneNumbers = new();
    private string? selectedPhoneNumber;
    private ObservableCollection<ShortMessageTemplateOption> templates = new();
    private ShortMessageTemplateOption? selectedTemplate;
    private string? messageText;
    private bool isSending;

    /// <summary>
    /// Each access of these properties asks HostManager again; nothing is cached in the view model.
    /// </summary>
    private IBulkShortMessageAppService dataService => HostManager.GetRequiredService<IBulkShortMessageAppService>();

    private IApplicationSettings applicationSettings => HostManager.GetRequiredService<IApplicationSettings>();

    private ICurrentUser currentUser => HostManager.GetRequiredService<ICurrentUser>();

    public BulkShortMessageDirectSendViewModel()
    {
        TitleResourceKey = "BulkShortMessageDirectSendTitle";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Width = 620,
            Height = 360
        };

        // The setters below call RaiseCanExecuteChanged so the UI re-reads CanSendMessage after
        // each input change.
        SendMessageCommand = new AsyncCommand(SendMessageAsync, CanSendMessage);
    }

    public IAsyncCommand SendMessageCommand { get; }

    public Guid CustomerId { get; set; }

    public string? CustomerName { get; set; }

    public ObservableCollection<string> PhoneNumbers
    {
        get => phoneNumbers;
        set
        {
            if (SetProperty(ref phoneNumbers, value))
            {
                // Picks the first number only when none is chosen; a null or empty collection
                // leaves the selection null.
                if (string.IsNullOrWhiteSpace(SelectedPhoneNumber))
                    SelectedPhoneNumber = value?.FirstOrDefault();

                ((IDelegateCommand)SendMessageCommand).RaiseCanExecuteChanged();
            }
        }
    }

    public string? SelectedPhoneNumber
    {
        get => selectedPhoneNumber;
        set
        {
            if (SetProperty(ref selectedPhoneNumber, value))
                ((IDelegateCommand)SendMessageCommand).RaiseCanExecuteChanged();
        }
    }

    public ObservableCollection<ShortMessageTemplateOption> Templates
    {
        get => templates;
        set
        {
            // Selects the first template only if none is selected yet, which in turn copies its
            // content into MessageText.
            if (SetProperty(ref templates, value) && SelectedTemplate == null)
                SelectedTemplate = value?.FirstOrDefault();
        }
    }

    public ShortMessageTemplateOption? SelectedTemplate
    {
        get => selectedTemplate;
        set
        {
            // A non-null template overwrites any typed text; clearing the template keeps the
            // current text.
            if (SetProperty(ref selectedTemplate, value) && value != null)
                MessageText = value.Content;
        }
    }

    public string? MessageText
    {
        get => messageText;
        set
        {
            if (SetProperty(ref messageText, value))
                ((IDelegateCommand)SendMessageCommand).RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Requires that no send is in progress, CustomerId is not empty, and both phone and text are
    /// non-blank.
    /// </summary>
    private bool CanSendMessage()
    {
        return !isSending
               && CustomerId != Guid.Empty
               && !string.IsNullOrWhiteSpace(SelectedPhoneNumber)
               && !string.IsNullOrWhiteSpace(MessageText);
    }

    private async Task SendMessageAsync()
    {
        if (!CanSendMessage())
            return;

        var text = MessageText!.Trim();
        if (text.Length > SmsTextMaxLength)
        {
            OnNotify($"Mesaj uzunluğu limiti aşıldı ({text.Length}/{SmsTextMaxLength}).", MessageTypes.Warning);
            return;
        }

        var settings = new TopluSmsApiSenderOptions
        {
            Key = applicationSettings.GetPropertyValue<string>("TopluSmsApiKey"),
            Hash = applicationSettings.GetPropertyValue<string>("TopluSmsApiHash"),
            Sender = applicationSettings.GetPropertyValue<string>("TopluSmsApiSender")
        };

        // A blank key, hash or sender stops the send before isSending is set, so the command stays
        // enabled.
        if (string.IsNullOrWhiteSpace(settings.Key)
            || string.IsNullOrWhiteSpace(settings.Hash)
            || string.IsNullOrWhiteSpace(settings.Sender))
        {
            OnNotify(L["TopluSmsApiMissingSettingsMessage"], MessageTypes.Error);
            return;
        }

        isSending = true;
        ((IDelegateCommand)SendMessageCommand).RaiseCanExecuteChanged();

        try
        {
            var item = new BulkShortMessageItemDto
            {
                CustomerId = CustomerId,
                CustomerName = CustomerName,
                PhoneNumber = SelectedPhoneNumber!,
                PhoneNumberType = "MobilePhone",
                MessageContent = text,
                LastSendAttemptDate = DateTime.Now
            };

            // A new HttpClient is created for each send and disposed when the outer try block
            // ends.
            using var httpClient = new HttpClient();
            var sender = new TopluSmsApiSender(httpClient, settings, L);
            try
            {
                // Exceptions from the API call are caught below and stored as a failed item
                // instead of escaping.
                var result = await sender.SendAsync(text, [item.PhoneNumber]);
                item.ItemStatu = result.IsSuccess ? "Success" : "Failed";
                item.Result = result.IsSuccess
                    ? L["TopluSmsApiSendSuccessMessage"]
                    : $"{result.StatusCode} - {result.StatusMessage}";
            }
            catch (Exception ex)
            {
                item.ItemStatu = "Failed";
                item.Result = ex.Message;
            }

            // ItemStatu is Success or Failed here, so exactly one of the two counts is 1.
            // MessageTemplate falls back to the sent text when no template is selected.
            var batch = new BulkShortMessageBatchDto
            {
                BatchDate = DateTime.Now,
                Channel = "TopluSms",
                MessageTemplate = SelectedTemplate?.Content ?? text,
                TotalCount = 1,
                SuccessCount = item.ItemStatu == "Success" ? 1 : 0,
                FailedCount = item.ItemStatu == "Failed" ? 1 : 0,
                BatchStatu = "Completed",
                CreatedBy = currentUser.UserName,
                Items = [item]
            };

            // Exceptions from saving are not caught here; the finally block still clears
            // isSending.
            var saveResult = await dataService.SaveBatchAsync(batch);
            // When the save fails, only the save message is shown, not the send result.
            if (!saveResult.IsSuccess)
            {
                OnNotify(saveResult.Message, MessageTypes.Error);
                return;
            }

            OnNotify(item.Result, item.ItemStatu == "Success" ? MessageTypes.Info : MessageTypes.Error);
        }
        finally
        {
            isSending = false;
            ((IDelegateCommand)SendMessageCommand).RaiseCanExecuteChanged();
        }
    }
}

/// <summary>
/// Name and Content of a selectable template; only Content is read by the view model.
/// </summary>
public class ShortMessageTemplateOption
{
    public string? Name { get; set; }
    public string? Content { get; set; }
}

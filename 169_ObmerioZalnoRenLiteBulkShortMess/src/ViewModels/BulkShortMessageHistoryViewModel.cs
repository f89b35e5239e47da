/*
 * A WPF view model that lists short-message history and, when a customer is set, sends one SMS to
 * that customer. It works in two modes chosen by CustomerId: customer mode loads that customer's
 * message items directly, while batch mode loads all batches, selects the first, and loads the
 * selected batch's items through the SelectedBatch setter. Sending checks the text length and the
 * API settings, sends through TopluSmsApiSender, records the outcome as a one-item batch saved by
 * the data service, and then reloads. The isSending flag and the RaiseCanExecuteChanged calls keep
 * the send command disabled during a send and whenever the phone number or text is blank.
 */
using DevExpress.Mvvm;
using Obmerio.Communication.TopluSms;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;
using Obmerio.Wpf.Abstractions.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.ViewModels;

public class BulkShortMessageHistoryViewModel : SimpleViewModel
{
    /// <summary>
    /// The limit is checked after trimming, so 165 characters left after Trim shows the warning
    /// "(165/160)" and nothing is sent.
    /// </summary>
    private const int SmsTextMaxLength = 160;
    private ObservableCollection<BulkShortMessageBatchDto> batches = new();
    private ObservableCollection<BulkShortMessageItemDto> items = new();
    private BulkShortMessageBatchDto? selectedBatch;
    private BulkShortMessageItemDto? selectedItem;
    private Guid? customerId;
    private string? customerName;
    private ObservableCollection<string> phoneNumbers = new();
    private string? selectedPhoneNumber;
    private string? messageText;
    private bool isSending;
    /// <summary>
    /// These services are resolved from HostManager on every access instead of being kept in
    /// fields.
    /// </summary>
    private IBulkShortMessageAppService dataService => HostManager.GetRequiredService<IBulkShortMessageAppService>();
    private IApplicationSettings applicationSettings => HostManager.GetRequiredService<IApplicationSettings>();
    private ICurrentUser currentUser => HostManager.GetRequiredService<ICurrentUser>();

    public BulkShortMessageHistoryViewModel()
    {
        TitleResourceKey = "BulkShortMessageHistoryTitle";
        Obmerio.Core.Common.DialogOptions dialogOptions = new Obmerio.Core.Common.DialogOptions {
            Size = Obmerio.Core.Common.DialogSize.XLarge,
            Width = 1000,
            Height = 600
        };
        SimpleDialogOptions = dialogOptions;
        RefreshCommand = new AsyncCommand(LoadAsync);
        // CanSendMessage decides whether the command is enabled, and the property setters below
        // call RaiseCanExecuteChanged so the view asks again when its inputs change.
        SendMessageCommand = new AsyncCommand(SendMessageAsync, CanSendMessage);
    }

    public IAsyncCommand RefreshCommand { get; }
    public IAsyncCommand SendMessageCommand { get; }

    public Guid? CustomerId
    {
        get => customerId;
        set
        {
            // IsCustomerMode is derived from CustomerId, so it must be raised by hand. The reload
            // runs on a thread-pool task that is not awaited, so the setter returns before the
            // data arrive.
            if (SetProperty(ref customerId, value))
            {
                OnPropertyChanged(nameof(IsCustomerMode));
                _ = Task.Run(LoadAsync);
            }
        }
    }

    public string? CustomerName
    {
        get => customerName;
        set => SetProperty(ref customerName, value);
    }

    public ObservableCollection<string> PhoneNumbers
    {
        get => phoneNumbers;
        set
        {
            if (SetProperty(ref phoneNumbers, value))
            {
                // The first number is picked only when none is chosen yet, so an existing choice
                // is kept. A null collection gives a null selection through the ?. operator.
                if (string.IsNullOrWhiteSpace(SelectedPhoneNumber))
                {
                    SelectedPhoneNumber = value?.FirstOrDefault();
                }
                SendMessageCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public string? SelectedPhoneNumber
    {
        get => selectedPhoneNumber;
        set
        {
            if (SetProperty(ref selectedPhoneNumber, value))
            {
                SendMessageCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public string? MessageText
    {
        get => messageText;
        set
        {
            if (SetProperty(ref messageText, value))
            {
                SendMessageCommand.RaiseCanExecuteChanged();
            }
        }
    }

    /// <summary>
    /// Guid.Empty counts as no customer, so the view stays in batch mode.
    /// </summary>
    public bool IsCustomerMode => CustomerId.HasValue && CustomerId != Guid.Empty;

    public ObservableCollection<BulkShortMessageBatchDto> Batches
    {
        get => batches;
        set => SetProperty(ref batches, value);
    }

    public ObservableCollection<BulkShortMessageItemDto> Items
    {
        get => items;
        set => SetProperty(ref items, value);
    }

    public BulkShortMessageBatchDto? SelectedBatch
    {
        get => selectedBatch;
        set
        {
            if (SetProperty(ref selectedBatch, value))
            {
                // In customer mode, Items come from the customer query, so picking a batch must
                // not replace them. The load is started without awaiting it.
                if (!IsCustomerMode && value is not null)
                {
                    _ = LoadBatchItemsAsync(value.Id);
                }
            }
        }
    }

    public BulkShortMessageItemDto? SelectedItem
    {
        get => selectedItem;
        set => SetProperty(ref selectedItem, value);
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        await LoadAsync();
    }

    private async Task LoadAsync()
    {
        if (IsCustomerMode)
        {
            var response = await dataService.GetCustomerItemsAsync(CustomerId!.Value);
            if (response.TryEnsureSuccess(out var customerItems))
            {
                Items = new ObservableCollection<BulkShortMessageItemDto>(customerItems);
            }
            else
            {
                OnNotify(response.Message, MessageTypes.Error);
            }
        }
        else
        {
            var response = await dataService.GetBatchesAsync();
            if (response.TryEnsureSuccess(out var batchesList))
            {
                Batches = new ObservableCollection<BulkShortMessageBatchDto>(batchesList);
                // Assigning a batch here triggers LoadBatchItemsAsync through the setter. The
                // setter loads nothing for null, so an empty batch list clears Items explicitly
                // below.
                SelectedBatch = Batches.Count > 0 ? Batches[0] : null;
                if (SelectedBatch is null)
                {
                    Items = new ObservableCollection<BulkShortMessageItemDto>();
                }
            }
            else
            {
                OnNotify(response.Message, MessageTypes.Error);
            }
        }
    }

    private async Task LoadBatchItemsAsync(Guid batchId)
    {
        var itemResponse = await dataService.GetBatchItemsAsync(batchId);
        if (itemResponse.TryEnsureSuccess(out var batchItems))
        {
            Items = new ObservableCollection<BulkShortMessageItemDto>(batchItems);
        }
        else
        {
            OnNotify(itemResponse.Message, MessageTypes.Error);
        }
    }

    private bool CanSendMessage()
    {
        return IsCustomerMode
            && !isSending
            && !string.IsNullOrWhiteSpace(SelectedPhoneNumber)
            && !string.IsNullOrWhiteSpace(MessageText);
    }

    private async Task SendMessageAsync()
    {
        // This repeats the command's condition, so a direct call does nothing outside customer
        // mode, while a send is running, or with a blank number or text.
        if (!CanSendMessage())
        {
            return;
        }

        var message = MessageText!.Trim();
        if (message.Length > SmsTextMaxLength)
        {
            OnNotify($"Mesaj uzunluğu limiti aşıldı ({message.Length}/{SmsTextMaxLength}).", MessageTypes.Warning);
            return;
        }

        var senderOptions = new TopluSmsApiSenderOptions
        {
            Key = applicationSettings.GetPropertyValue<string>("TopluSmsApiKey"),
            Hash = applicationSettings.GetPropertyValue<string>("TopluSmsApiHash"),
            Sender = applicationSettings.GetPropertyValue<string>("TopluSmsApiSender")
        };

        // All three settings are required. If any one is blank, a localized error is shown and no
        // request is made.
        if (string.IsNullOrWhiteSpace(senderOptions.Key) || string.IsNullOrWhiteSpace(senderOptions.Hash) || string.IsNullOrWhiteSpace(senderOptions.Sender))
        {
            OnNotify(L!["TopluSmsApiMissingSettingsMessage"], MessageTypes.Error);
            return;
        }

        // The flag is set before the first await so the command is disabled for the whole send.
        // The finally block clears it on every exit, including the early return after a failed
        // save.
        isSending = true;
        SendMessageCommand.RaiseCanExecuteChanged();

        try
        {
            var item = new BulkShortMessageItemDto
            {
                CustomerId = CustomerId!.Value,
                CustomerName = CustomerName,
                PhoneNumber = SelectedPhoneNumber!,
                PhoneNumberType = "MobilePhone",
                MessageContent = message,
                LastSendAttemptDate = DateTime.Now
            };

            using var httpClient = new HttpClient();
            var sender = new TopluSmsApiSender(httpClient, senderOptions, L!);
            // Exceptions from the sender are caught so the attempt is still saved as a Failed
            // item, with the exception message as its result.
            try
            {
                var result = await sender.SendAsync(message, [item.PhoneNumber]);
                // An unsuccessful response stores the status code and message, for example "400 -
                // <status message>", as the result.
                item.ItemStatu = result.IsSuccess ? "Success" : "Failed";
                item.Result = result.IsSuccess
                    ? L["TopluSmsApiSendSuccessMessage"]
                    : result.StatusCode + " - " + result.StatusMessage;
            }
            catch (Exception ex)
            {
                item.ItemStatu = "Failed";
                item.Result = ex.Message;
            }

            // The batch holds exactly one item, so its counts follow from ItemStatu: a success
            // gives SuccessCount 1 and FailedCount 0, and a failure gives the reverse.
            var batch = new BulkShortMessageBatchDto
            {
                BatchDate = DateTime.Now,
                Channel = "TopluSms",
                MessageTemplate = message,
                TotalCount = 1,
                SuccessCount = item.ItemStatu == "Success" ? 1 : 0,
                FailedCount = item.ItemStatu == "Failed" ? 1 : 0,
                BatchStatu = "Completed",
                CreatedBy = currentUser.UserName,
                Items = new List<BulkShortMessageItemDto> { item }
            };

            var saveResponse = await dataService.SaveBatchAsync(batch);
            // If saving fails, only the save error is shown and the text is kept, even though the
            // SMS request has already been made.
            if (!saveResponse.IsSuccess)
            {
                OnNotify(saveResponse.Message, MessageTypes.Error);
                return;
            }

            OnNotify(item.Result, item.ItemStatu == "Success" ? MessageTypes.Success : MessageTypes.Error);
            // Clearing the text disables the command through the MessageText setter. The reload
            // then shows the newly saved item in the customer's list.
            MessageText = string.Empty;
            await LoadAsync();
        }
        finally
        {
            isSending = false;
            SendMessageCommand.RaiseCanExecuteChanged();
        }
    }
}

/*
 * Lists customers or overdue installments for bulk short messaging, turns the rows the user ticks
 * into per-number message entries, and writes them to a local JSON file. Setting
 * BulkShortMessageTypes picks the listing: OnReadData rebuilds the grid columns, fetches rows from
 * the app service, and adds localized type and status text and each customer's last message.
 * OnPrepareShortMessages finds the grid from the clicked button and makes one entry per visible
 * phone column that has a number. It fills the type's template into each entry, saves entries and
 * summary, then opens the result report view. Rows are dynamic, so the static reflection helpers
 * read their fields by property name.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Printing;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core;
using Obmerio.Wpf.Helpers;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.ViewModels;

/// <summary>
/// Shows list data without the base list's create, edit, delete, duplicate and close buttons; its
/// own commands act on the selected or ticked rows.
/// </summary>
public class BulkShortMessageSendingViewModel : ListOfViewModelBase
{
	/// <summary>
	/// Status given to every entry built by AddShortMessageInfoForNumberType, so a freshly prepared
	/// file starts with all entries waiting.
	/// </summary>
	private const string ResultCodeWaiting = "Waiting";
	/// <summary>
	/// BuildSummary matches this code case-insensitively when it counts successes.
	/// </summary>
	private const string ResultCodeSuccess = "Success";

	/// <summary>
	/// Resolved from HostManager on every access instead of being held in a field.
	/// </summary>
	private IBulkShortMessageAppService dataService
	{
		get
		{
			return HostManager.GetRequiredService<IBulkShortMessageAppService>();
		}
	}
	/// <summary>
	/// Supplies LocalDataPath, the folder the prepared message file is written to.
	/// </summary>
	private IAppInfo appInfo
	{
		get
		{
			return HostManager.GetRequiredService<IAppInfo>();
		}
	}
	/// <summary>
	/// Its Refresh event triggers a reload, but OnReadData passes its dates to the service only for
	/// CustomerBalances.
	/// </summary>
	public DateRangeFilterViewModel DateRangeFilter { get; set; }
	public IAsyncCommand EditCustomerCommand { get; }
	public IAsyncCommand PrepareShortMessagesCommand { get; }
	public IAsyncCommand OpenResultReportCommand { get; }
	public IAsyncCommand OpenHistoryCommand { get; }
	public IAsyncCommand SendDirectMessageCommand { get; }
	private BulkShortMessageTypes bulkShortMessageTypes;
	/// <summary>
	/// Backing field for SelectedRecord; holds whichever row object the grid reports, of the DTO
	/// type of the current listing.
	/// </summary>
	private object selectedRecord;
	private Type itemType;
	
	/// <summary>
	/// OnReadData replaces this with a new collection on each load and raises Columns changed, so
	/// bindings see the new instance.
	/// </summary>
	private ObservableCollection<Column> columns;

	public BulkShortMessageSendingViewModel()
	{
		columns = [];
		ListTitleResourceKey = "BulkShortMessageSendingTitle";
		ListDialogOptions = new DialogOptions
		{
			Size = DialogSize.Large,
			Height = 480,
			Width = 900
		};
		// The Refresh handler is async void in effect, so the reload runs without the event raiser
		// waiting for it.
		DateRangeFilter = new DateRangeFilterViewModel("notUsed", true);
		DateRangeFilter.Refresh += async (s, e) =>
		{
			await OnReadData();
		};
		ShowCloseButton = false;
		ShowEditButton = false;
		ShowDeleteButton = false;
		ShowDuplicateButton = false;
		ShowCreateButton = false;
		// Edit and direct send share CanEditCustomer, which is why the SelectedRecord setter
		// re-raises CanExecute for both.
		EditCustomerCommand = new AsyncCommand(OnEditCustomer, CanEditCustomer);
		// The parameter is expected to be the clicked SimpleButton, which OnPrepareShortMessages
		// uses to find the grid.
		PrepareShortMessagesCommand = new AsyncCommand<object>(OnPrepareShortMessages, CanPrepareShortMessages);
		OpenResultReportCommand = new AsyncCommand(OnOpenResultReportCommand);
		OpenHistoryCommand = new AsyncCommand(OnOpenHistoryCommand);
		SendDirectMessageCommand = new AsyncCommand(OnSendDirectMessage, CanEditCustomer);
	}

	private async Task OnSendDirectMessage()
	{
		// The guard is repeated here because the command can still be executed while CanExecute is
		// stale.
		if (!CanEditCustomer())
		{
			return;
		}

		var row = SelectedRecord;
		var customerId = GetCustomerIdOfSelectedRecord();
		var customerName = GetStringValue(row, "CustomerName");
		// Takes MobilePhone, or MobileNumber when that is blank or missing, then PhoneNumber and
		// PhoneNumber2. Blanks are dropped and exact duplicates removed, so a row where
		// PhoneNumber equals MobilePhone gives two numbers, not three.
		var numbers = new[]
		{
			GetStringValue(row, "MobilePhone", "MobileNumber"),
			GetStringValue(row, "PhoneNumber"),
			GetStringValue(row, "PhoneNumber2")
		}.Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToList();

		// All three templates are offered whatever listing is shown, each already filled with the
		// selected row's values as a preview.
		var templates = new List<ShortMessageTemplateOption>();
		AddTemplateOption(templates, "CustomerBalanceNotificationTemplateText", "Sayın {MusteriAdi}, ₺{Bakiye} bakiyeniz {GecikmeGunSayisi} gün gecikmiştir. Ödeme yapmanızı rica ederiz. {OrganizasyonAdi}");
		AddTemplateOption(templates, "OverdueInstallmentNotificationTemplateText", "Sayın {MusteriAdi}, {GecikenTaksitSayisi} adet vadesi geçen taksitiniz bulunmaktadır. Toplam borcunuz ₺{Bakiye}. Ödeme yapmanızı rica ederiz. {OrganizasyonAdi}");
		AddTemplateOption(templates, "OverdueInstallmentDetailNotificationTemplateText", "Sayın {MusteriAdi}, {VadeTarihi} vadeli {TaksitNo} numaralı taksitinizin ₺{KalanTutar} tutarındaki ödemesi gecikmiştir. Ödeme yapmanızı rica ederiz. {OrganizasyonAdi}");

		// The dialog's view model is reached through dynamic, so these four property names must
		// exist on it or the assignment throws at run time.
		await AppCommands.ShowSimpleView("BulkShortMessageDirectSend", true, async (simpleViewModel) =>
		{
			dynamic viewModel = simpleViewModel;
			viewModel.CustomerId = customerId;
			viewModel.CustomerName = customerName;
			viewModel.Templates = new ObservableCollection<ShortMessageTemplateOption>(templates);
			viewModel.PhoneNumbers = new ObservableCollection<string>(numbers);
			await Task.CompletedTask;
		});
	}

	/// <summary>
	/// Adds one preview option. The setting stored under key overrides the built-in text, and
	/// nothing is added when both are blank.
	/// </summary>
	private void AddTemplateOption(List<ShortMessageTemplateOption> templates, string key, string fallbackTemplate)
	{
		var template = ApplicationSettings.GetPropertyValue<string>(key);
		if (string.IsNullOrWhiteSpace(template))
		{
			template = fallbackTemplate;
		}

		if (string.IsNullOrWhiteSpace(template))
		{
			return;
		}

		// Requires a non-null SelectedRecord, since the reflection helpers call GetType on it;
		// OnSendDirectMessage checks this first.
		var row = SelectedRecord;
		// This entry gets no phone number or result code, because it is used only to fill the
		// template text.
		var item = new ShortMessageInfoDto
		{
			CustomerName = GetStringValue(row, "CustomerName"),
			CustomerType = GetStringValue(row, "CustomerType"),
			CustomerTypeText = GetStringValue(row, "CustomerTypeText"),
			CustomerStatu = GetStringValue(row, "CustomerStatu"),
			CustomerStatuText = GetStringValue(row, "CustomerStatuText"),
			LastActivityDate = GetNullableDateTimeValue(row, "LastActivityDate", "OldestDueDate"),
			Balance = GetNullableDecimalValue(row, "Balance"),
			OverdueCount = GetIntValue(row, "OverdueCount"),
			DocumentNumber = GetStringValue(row, "DocumentNumber"),
			OrderNumber = GetIntValue(row, "OrderNumber"),
			DueDate = GetNullableDateTimeValue(row, "DueDate")
		};

		templates.Add(new ShortMessageTemplateOption
		{
			Name = L[key],
			Content = BuildMessageContent(item, template)
		});
	}

	private async Task OnOpenHistoryCommand()
	{
		await AppCommands.ShowSimpleView("BulkShortMessageHistory", isDialog: true);
	}

	public object SelectedRecord
    {
        // The setter re-raises CanExecute for both selection-bound commands so their buttons
        // follow the current row.
        get => selectedRecord;
        set
        {
            SetProperty(ref selectedRecord, value, nameof(SelectedRecord));
            EditCustomerCommand.RaiseCanExecuteChanged();
            SendDirectMessageCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Print preview is turned off for this list by overriding it with an empty task.
    /// </summary>
    protected override async Task OnPrintPreview(object? param)
	{
		await Task.CompletedTask;
	}

    public BulkShortMessageTypes BulkShortMessageTypes
    {
        // The setter raises change notices for every flag derived from the type, re-checks the
        // prepare command, and starts a reload with Task.Run without awaiting it, so the setter
        // returns before the data arrives.
        get => bulkShortMessageTypes;
        set
        {
            SetProperty(ref bulkShortMessageTypes, value, nameof(BulkShortMessageTypes));
            OnPropertyChanged(nameof(IsCustomerBalancesSelected));
            OnPropertyChanged(nameof(IsOverdueInstallmentsSelected));
            OnPropertyChanged(nameof(IsOverdueInstallmentDetailsSelected));
            OnPropertyChanged(nameof(IsSendableTypeSelected));
            OnPropertyChanged(nameof(IsDateFilterVisible));
            PrepareShortMessagesCommand.RaiseCanExecuteChanged();
            Task.Run(OnReadData);
        }
    }

    public bool IsCustomerBalancesSelected => BulkShortMessageTypes == BulkShortMessageTypes.CustomerBalances;
    public bool IsOverdueInstallmentsSelected => BulkShortMessageTypes == BulkShortMessageTypes.OverdueInstallments;
    public bool IsOverdueInstallmentDetailsSelected => BulkShortMessageTypes == BulkShortMessageTypes.OverdueInstallmentDetails;
    /// <summary>
    /// False for None, the only value that disables both commands regardless of selection.
    /// </summary>
    public bool IsSendableTypeSelected => IsCustomerBalancesSelected || IsOverdueInstallmentsSelected || IsOverdueInstallmentDetailsSelected;
    /// <summary>
    /// The date range is shown for None and CustomerBalances; the two overdue listings always query
    /// as of today.
    /// </summary>
    public bool IsDateFilterVisible => !IsOverdueInstallmentsSelected && !IsOverdueInstallmentDetailsSelected;

    private bool CanEditCustomer()
    {
        // Needs a sendable listing, a selected row and a positive customer id; a row whose id
        // field reads as 0 disables edit and direct send.
        return IsSendableTypeSelected && SelectedRecord != null && GetCustomerIdOfSelectedRecord() > 0;
    }

    // Normal müşteri bakiyesi satırında Id alanı müşteri id'dir.
    // Vadeli taksit detayında Id taksit id olduğu için müşteri id CustomerId'den alınır.
    // 0 dönerse (alan bulunamadı / null) Edit komutu da pasif kalır.
    private int GetCustomerIdOfSelectedRecord()
    {
        if (SelectedRecord == null)
        {
            return 0;
        }

        // GetIntValue takes an int directly or parses the value's text, so an Id of 42 gives 42; a
        // value that is neither gives 0.
        return IsOverdueInstallmentDetailsSelected
            ? GetIntValue(SelectedRecord, "CustomerId")
            : GetIntValue(SelectedRecord, "Id");
    }

    private async Task OnEditCustomer()
    {
        if (!CanEditCustomer())
        {
            return;
        }

        // Opens the customer editor with the id resolved for the current listing type.
        await AppCommands.ShowEditView("EditCustomer", GetCustomerIdOfSelectedRecord());
    }

    private bool CanPrepareShortMessages(object c)
    {
        // The parameter is ignored. With no records loaded the count is null, and a null compared
        // with 0 is false, so the command stays disabled.
        var selectedRecords = Records?.Where(r => r.IsSelected == true).ToList();

        return IsSendableTypeSelected && selectedRecords?.Count > 0;
    }

    private async Task OnOpenResultReportCommand()
    {
        await AppCommands.ShowSimpleView("BulkShortMessageResultReport", isDialog: false);
    }

    /// <summary>
    /// Relies on the view's layout: the button sits two Grid levels below the panel that contains
    /// the GridControl.
    /// </summary>
    private async Task OnPrepareShortMessages(object? parameter)
    {
        if (parameter is not SimpleButton button)
        {
            return;
        }

        var grid1 = TreeHelper.TryFindParent<Grid>(button);
        if (grid1 is null)
        {
            return;
        }

        var grid2 = TreeHelper.TryFindParent<Grid>(grid1);
        if (grid2 is null)
        {
            return;
        }

        // The first GridControl found under the outer Grid is taken as the list whose column
        // visibility is read.
        var grid = TreeHelper.FindChildren<GridControl>(grid2).FirstOrDefault();

        // Rows ticked through the hidden IsSelected selector column; the file is built only from
        // these.
        var records = Records.Where(r => r.IsSelected == true).ToList();

        if (records.Count == 0)
        {
            return;
        }

        var shortMessageInfoList = new List<ShortMessageInfoDto>();
        // A number type is used only if a column with that exact field name exists and is visible;
        // a missing column counts as hidden.
        var useMobilePhone = grid.Columns.FirstOrDefault(c => c.FieldName == "MobileNumber")?.Visible == true;
        var usePhoneNumber = grid.Columns.FirstOrDefault(c => c.FieldName == "PhoneNumber")?.Visible == true;
        var usePhoneNumber2 = grid.Columns.FirstOrDefault(c => c.FieldName == "PhoneNumber2")?.Visible == true;
        var useFaxNumber = grid.Columns.FirstOrDefault(c => c.FieldName == "FaxNumber")?.Visible == true;

        // Each ticked row gives one entry per used number type that has a value. For example, 3
        // rows with two used columns, all filled, give 6 entries; blank numbers are skipped.
        foreach (var row in records)
        {
            if (useMobilePhone)
            {
                AddShortMessageInfoForNumberType(shortMessageInfoList, row, "MobileNumber");
            }

            if (usePhoneNumber)
            {
                AddShortMessageInfoForNumberType(shortMessageInfoList, row, "PhoneNumber");
            }

            if (usePhoneNumber2)
            {
                AddShortMessageInfoForNumberType(shortMessageInfoList, row, "PhoneNumber2");
            }

            if (useFaxNumber)
            {
                AddShortMessageInfoForNumberType(shortMessageInfoList, row, "FaxNumber");
            }
        }

        // The template follows the current listing. Details are checked first, then overdue
        // installments, and anything else uses the customer balance text.
        var template = IsOverdueInstallmentDetailsSelected
            ? ApplicationSettings.GetPropertyValue<string>("OverdueInstallmentDetailNotificationTemplateText")
            : IsOverdueInstallmentsSelected
                ? ApplicationSettings.GetPropertyValue<string>("OverdueInstallmentNotificationTemplateText")
                : ApplicationSettings.GetPropertyValue<string>("CustomerBalanceNotificationTemplateText");

        // A blank setting falls back to the same built-in texts that AddTemplateOption offers.
        if (string.IsNullOrWhiteSpace(template))
        {
            template = IsOverdueInstallmentDetailsSelected
                ? "Sayın {MusteriAdi}, {VadeTarihi} vadeli {TaksitNo} numaralı taksitinizin ₺{KalanTutar} tutarındaki ödemesi gecikmiştir. Ödeme yapmanızı rica ederiz. {OrganizasyonAdi}"
                : IsOverdueInstallmentsSelected
                    ? "Sayın {MusteriAdi}, {GecikenTaksitSayisi} adet vadesi geçen taksitiniz bulunmaktadır. Toplam borcunuz ₺{Bakiye}. Ödeme yapmanızı rica ederiz. {OrganizasyonAdi}"
                    : "Sayın {MusteriAdi}, ₺{Bakiye} bakiyeniz {GecikmeGunSayisi} gün gecikmiştir. Ödeme yapmanızı rica ederiz. {OrganizasyonAdi}";
        }

        foreach (var item in shortMessageInfoList)
        {
            // Each entry gets its own text, since the overdue day count and amounts differ per
            // row.
            item.MessageContent = BuildMessageContent(item, template);
        }

        // Reached when ticked rows exist but none has a number in a used column.
        if (shortMessageInfoList.Count == 0)
        {
            Msg.Alert("No valid phone numbers found.");
            return;
        }

        // CreateDirectory does nothing when the folder already exists, so this is safe to repeat
        // on every prepare.
        Directory.CreateDirectory(appInfo.LocalDataPath);
        var fileName = "short_messages_inprogress.json";
        var filePath = Path.Combine(appInfo.LocalDataPath, fileName);

        // The file name is fixed, so a new prepare replaces the previous batch. Any answer other
        // than Yes leaves the existing file untouched and stops here.
        if (File.Exists(filePath))
        {
            var result = Msg.Confirm(this.L["Confirm"], fileName + " dosyası zaten mevcut. Üzerine yazılsın mı?");
            if (result != MessageBoxResult.Yes)
            {
                return;
            }
        }

        // The whole report is written in one call, then the result report view opens as a
        // non-modal window.
        var reportJson = SerializeReportJson(shortMessageInfoList);
        await File.WriteAllTextAsync(filePath, reportJson);

        await OnOpenResultReportCommand();
    }

    private static string SerializeReportJson(List<ShortMessageInfoDto> items)
    {
        // The summary is computed from the same list that is serialized as Items, so the two
        // always agree at write time.
        var report = new ShortMessageReportDto
        {
            Summary = BuildSummary(items),
            Items = items
        };

        return JsonSerializer.Serialize(report, new JsonSerializerOptions { WriteIndented = true });
    }

    private static ShortMessageSummaryDto BuildSummary(List<ShortMessageInfoDto> items)
    {
        // On a fresh batch every code is Waiting, so 6 entries give Total 6, Success 0 and Failed
        // 0. Failed counts any code starting with "Failed", in any case.
        return new ShortMessageSummaryDto
        {
            Total = items.Count,
            Success = items.Count(x => string.Equals(x?.ResultCode, ResultCodeSuccess, StringComparison.OrdinalIgnoreCase)),
            Failed = items.Count(x => (x?.ResultCode ?? string.Empty).StartsWith("Failed", StringComparison.OrdinalIgnoreCase))
        };
    }

    private static void AddShortMessageInfoForNumberType(List<ShortMessageInfoDto> target, object row, string numberType)
    {
        // A row without this property, or with a blank value, adds nothing.
        var number = GetStringValue(row, numberType);
        if (string.IsNullOrWhiteSpace(number))
            return;

        target.Add(new ShortMessageInfoDto
        {
            CustomerId = GetGuidValue(row, "CustomerId", "Id"),
            CustomerName = GetStringValue(row, "CustomerName"),
            PhoneNumber = number,
            PhoneNumberType = numberType,
            ResultCode = ResultCodeWaiting,
            CustomerType = GetStringValue(row, "CustomerType"),
            CustomerTypeText = GetStringValue(row, "CustomerTypeText"),
            CustomerStatu = GetStringValue(row, "CustomerStatu"),
            CustomerStatuText = GetStringValue(row, "CustomerStatuText"),
            LastActivityDate = GetNullableDateTimeValue(row, "LastActivityDate", "OldestDueDate"),
            Balance = GetNullableDecimalValue(row, "Balance"),
            OverdueCount = GetIntValue(row, "OverdueCount"),
            DocumentNumber = GetStringValue(row, "DocumentNumber"),
            OrderNumber = GetIntValue(row, "OrderNumber"),
            DueDate = GetNullableDateTimeValue(row, "DueDate")
        });
    }

    private string BuildMessageContent(ShortMessageInfoDto item, string template)
    {
        // LastActivityDate wins over DueDate. A date 10 days and 5 hours ago gives 10 overdue
        // days, and with neither date the count is 0.
        var lastDate = item.LastActivityDate ?? item.DueDate;
        var overdueDays = lastDate.HasValue ? (DateTime.Now - lastDate.Value).Days : 0;

        // Each placeholder is replaced literally everywhere it occurs, and placeholders missing
        // from the template are simply skipped. Unknown ones stay in the text as typed.
        return template
            .Replace("{MusteriAdi}", item.CustomerName ?? string.Empty)
            .Replace("{Bakiye}", item.Balance?.ToString("N2") ?? "0")
            .Replace("{GecikmeGunSayisi}", overdueDays.ToString())
            .Replace("{GecikenTaksitSayisi}", item.OverdueCount.ToString())
            .Replace("{TaksitNo}", item.OrderNumber.ToString())
            .Replace("{VadeTarihi}", item.DueDate?.ToString("d") ?? string.Empty)
            .Replace("{KalanTutar}", item.Balance?.ToString("N2") ?? "0")
            .Replace("{BelgeNo}", item.DocumentNumber ?? string.Empty)
            .Replace("{MusteriTipi}", item.CustomerTypeText ?? item.CustomerType ?? string.Empty)
            .Replace("{MusteriDurumu}", item.CustomerStatuText ?? item.CustomerStatu ?? string.Empty)
            .Replace("{OrganizasyonAdi}", ApplicationSettings.GetPropertyValue<string>("CompanyName") ?? string.Empty);
    }

    /// <summary>
    /// Tries each name in order on the row's runtime type and returns the first non-blank text. A
    /// missing property, a null or blank text moves on to the next name, and the result is an empty
    /// string when none match.
    /// </summary>
    private static string GetStringValue(object source, params string[] propertyNames)
    {
        foreach (var propertyName in propertyNames)
        {
            var property = source.GetType().GetProperty(propertyName);
            if (property == null)
            {
                continue;
            }

            var value = property.GetValue(source)?.ToString();
            if (!string.IsNullOrWhiteSpace(value))
            {
                return value;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns an int value as is, or parses the text of any other value. A value that fails to
    /// parse, such as a long above int range, tries the next name; the result is 0 when all fail.
    /// </summary>
    private static int GetIntValue(object source, params string[] propertyNames)
    {
        foreach (var propertyName in propertyNames)
        {
            var property = source.GetType().GetProperty(propertyName);
            if (property == null)
            {
                continue;
            }

            var value = property.GetValue(source);
            if (value is int i)
            {
                return i;
            }

            if (value != null && int.TryParse(value.ToString(), out var parsed))
            {
                return parsed;
            }
        }

        return 0;
    }

    /// <summary>
    /// Same lookup order as the other helpers; Guid.Empty is returned when nothing matches, and
    /// SetLastMessage treats that as having no customer.
    /// </summary>
    private static Guid GetGuidValue(object source, params string[] propertyNames)
    {
        foreach (var propertyName in propertyNames)
        {
            var property = source.GetType().GetProperty(propertyName);
            if (property == null)
            {
                continue;
            }

            var value = property.GetValue(source);
            if (value is Guid guid)
            {
                return guid;
            }

            if (value != null && Guid.TryParse(value.ToString(), out var parsed))
            {
                return parsed;
            }
        }

        return Guid.Empty;
    }

    /// <summary>
    /// Text values are parsed with the current culture's date rules; null means no name gave a
    /// date.
    /// </summary>
    private static DateTime? GetNullableDateTimeValue(object source, params string[] propertyNames)
    {
        foreach (var propertyName in propertyNames)
        {
            var property = source.GetType().GetProperty(propertyName);
            if (property == null)
            {
                continue;
            }

            var value = property.GetValue(source);
            if (value is DateTime dt)
            {
                return dt;
            }

            if (value != null && DateTime.TryParse(value.ToString(), out var parsed))
            {
                return parsed;
            }
        }

        return null;
    }

    /// <summary>
    /// Same pattern for amounts; null lets the template print 0 and lets callers tell a missing
    /// balance from a zero one.
    /// </summary>
    private static decimal? GetNullableDecimalValue(object source, params string[] propertyNames)
    {
        foreach (var propertyName in propertyNames)
        {
            var property = source.GetType().GetProperty(propertyName);
            if (property == null)
            {
                continue;
            }

            var value = property.GetValue(source);
            if (value is decimal dec)
            {
                return dec;
            }

            if (value != null && decimal.TryParse(value.ToString(), out var parsed))
            {
                return parsed;
            }
        }

        return null;
    }

    public ObservableCollection<Column> Columns
    {
        get => columns;
    }

    private async Task<Dictionary<Guid, BulkShortMessageItemDto>> GetLastMessagesAsync()
    {
        // A failed response gives an empty dictionary, so the listing still loads, only with empty
        // last-message columns.
        var response = await dataService.GetLastMessagesByCustomerAsync();
        return response.IsSuccess ? response.Data : new Dictionary<Guid, BulkShortMessageItemDto>();
    }

    /// <summary>
    /// Assigns through dynamic, so the record's type must have LastMessageContent and
    /// LastMessageDate. Rows with an empty id or no earlier message keep their current values.
    /// </summary>
    private static void SetLastMessage(dynamic record, Guid customerId, Dictionary<Guid, BulkShortMessageItemDto> lastMessages)
    {
        if (customerId == Guid.Empty || !lastMessages.TryGetValue(customerId, out var lastMessage))
        {
            return;
        }

        record.LastMessageContent = lastMessage.MessageContent;
        record.LastMessageDate = lastMessage.LastSendAttemptDate;
    }

    /// <summary>
    /// Holds the loaded rows as dynamic so each listing's DTO type can be shown; it is null while
    /// loading and after a failed fetch.
    /// </summary>
    public ObservableCollection<dynamic> Records { get; set; }

    public override async Task OnReadData()
    {
        // The flag is cleared on both the success and the failure path.
        IsLoading = true;

        try
        {
            var startDate = DateRangeFilter.StartDate;
            var endDate = DateRangeFilter.EndDate;

            // Clearing the rows first means a failed fetch or the None type leaves an empty grid
            // and not the previous listing's rows.
            Records = null;

            switch (BulkShortMessageTypes)
            {
                case BulkShortMessageTypes.None:
                    // None keeps the previous columns and loads no rows.
                    break;

                case BulkShortMessageTypes.OverdueInstallments:
                    {
                        columns = [];
                        // The selector column is bound to IsSelected, the flag the prepare command
                        // reads to find ticked rows.
                        columns.AddSelectorColumn("IsSelected", null, isHidden: true);
                        columns.AddDataColumn(nameof(OverdueInstallmentBalanceDto.CustomerName));
                        columns.AddDataColumn(nameof(OverdueInstallmentBalanceDto.MobilePhone));
                        columns.AddDataColumn(nameof(OverdueInstallmentBalanceDto.PhoneNumber));
                        columns.AddDataColumn(nameof(OverdueInstallmentBalanceDto.PhoneNumber2));
                        columns.AddDataColumn(nameof(OverdueInstallmentBalanceDto.CustomerTypeText));
                        columns.AddDataColumn(nameof(OverdueInstallmentBalanceDto.CustomerStatuText));
                        columns.AddDataColumn(nameof(OverdueInstallmentBalanceDto.OverdueCount), false, 80d);
                        columns.AddDataColumn(nameof(OverdueInstallmentBalanceDto.OldestDueDate));
                        columns.AddNumericColumn(nameof(OverdueInstallmentBalanceDto.Balance));

                        columns.AddDataColumn(nameof(OverdueInstallmentBalanceDto.LastMessageContent));
                        columns.AddDataColumn(nameof(OverdueInstallmentBalanceDto.LastMessageDate), false, 120d);
                        // Columns are announced before the fetch, so the grid takes the new layout
                        // even if the fetch then fails.
                        OnPropertyChanged(nameof(Columns));

                        var overdueInstallmentBalanceDtos = await dataService.GetOverdueInstallmentBalancesAsync(DateTime.Today);

                        // A failed result breaks out with Records still null; the notice after the
                        // switch then shows an empty grid.
                        if (!overdueInstallmentBalanceDtos.TryEnsureSuccess(out var data))
                        {
                            break;
                        }

                        var lastMessages = await GetLastMessagesAsync();
                        foreach (var item in data)
                        {
                            item.CustomerStatuText = this.L["CustomerStatu_" + item.CustomerStatu];
                            item.CustomerTypeText = this.L["CustomerType_" + item.CustomerType];
                            // Balance and installment rows are matched to last messages by their
                            // Id.
                            SetLastMessage(item, item.Id, lastMessages);
                        }
                        Records = new ObservableCollection<object>(data);
                        itemType = typeof(OverdueInstallmentBalanceDto);
                    }
                    break;

                case BulkShortMessageTypes.OverdueInstallmentDetails:
                    {
                        columns = [];
                        columns.AddSelectorColumn("IsSelected", null, isHidden: true);
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.CustomerName));
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.MobilePhone));
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.PhoneNumber));
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.PhoneNumber2));
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.CustomerTypeText));
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.CustomerStatuText));
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.DocumentNumber), false, 100d);
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.OrderNumber), false, 60d);
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.DueDate));
                        columns.AddNumericColumn(nameof(OverdueInstallmentDetailDto.Amount));
                        columns.AddNumericColumn(nameof(OverdueInstallmentDetailDto.PaidAmount));
                        columns.AddNumericColumn(nameof(OverdueInstallmentDetailDto.Balance));
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.LastMessageContent));
                        columns.AddDataColumn(nameof(OverdueInstallmentDetailDto.LastMessageDate), false, 120d);
                        OnPropertyChanged(nameof(Columns));

                        var overdueInstallmentDetailDtos = await dataService.GetOverdueInstallmentDetailsAsync(DateTime.Today);

                        if (!overdueInstallmentDetailDtos.TryEnsureSuccess(out var data))
                        {
                            break;
                        }

                        var lastMessages = await GetLastMessagesAsync();
                        foreach (var item in data)
                        {
                            item.CustomerStatuText = this.L["CustomerStatu_" + item.CustomerStatu];
                            item.CustomerTypeText = this.L["CustomerType_" + item.CustomerType];
                            // Detail rows carry the customer in CustomerId. A null value becomes
                            // Guid.Empty, and SetLastMessage skips such rows.
                            SetLastMessage(item, item.CustomerId ?? Guid.Empty, lastMessages);
                        }
                        Records = new ObservableCollection<object>(data);
                        itemType = typeof(OverdueInstallmentDetailDto);
                    }
                    break;

                case BulkShortMessageTypes.CustomerBalances:
                    {
                        columns = [];
                        columns.AddSelectorColumn("IsSelected", null, isHidden: true);
                        columns.AddDataColumn(nameof(CustomerBalanceDto.CustomerName));
                        columns.AddDataColumn(nameof(CustomerBalanceDto.MobilePhone));
                        columns.AddDataColumn(nameof(CustomerBalanceDto.PhoneNumber));
                        columns.AddDataColumn(nameof(CustomerBalanceDto.PhoneNumber2));
                        columns.AddDataColumn(nameof(CustomerBalanceDto.FaxNumber));
                        columns.AddDataColumn(nameof(CustomerBalanceDto.CustomerTypeText));
                        columns.AddDataColumn(nameof(CustomerBalanceDto.CustomerStatuText));
                        columns.AddDataColumn(nameof(CustomerBalanceDto.LastActivityDate));
                        columns.AddNumericColumn(nameof(CustomerBalanceDto.Balance));
                        columns.AddDataColumn(nameof(CustomerBalanceDto.LastMessageContent));
                        columns.AddDataColumn(nameof(CustomerBalanceDto.LastMessageDate), false, 120d);
                        OnPropertyChanged(nameof(Columns));

                        // Only this listing sends the filter's start and end dates to the service.
                        var customerBalanceDtos = await dataService.GetCustomerBalancesAsync(startDate, endDate);

                        if (!customerBalanceDtos.TryEnsureSuccess(out var data))
                        {
                            break;
                        }

                        var lastMessages = await GetLastMessagesAsync();
                        foreach (var item in data)
                        {
                            item.CustomerStatuText = this.L["CustomerStatu_" + item.CustomerStatu];
                            item.CustomerTypeText = this.L["CustomerType_" + item.CustomerType];
                            SetLastMessage(item, item.Id, lastMessages);
                        }
                        Records = new ObservableCollection<object>(data);
                        itemType = typeof(CustomerBalanceDto);
                    }
                    break;
            }

            // Raised once after the switch for every path, including None and a failed fetch; edit
            // is re-checked because the selected row may belong to the replaced list.
            OnPropertyChanged(nameof(Records));
            EditCustomerCommand.RaiseCanExecuteChanged();
        }
        catch (Exception)
        {
            // Any exception during column building, fetching or decoration ends up here; the user
            // sees a localized error notice and the exception is not rethrown.
            IsLoading = false;

            OnNotify(this.L["ReadDataFailedMessage"],
                      MessageTypes.Error);

        }

        IsLoading = false;

        await Task.CompletedTask;
    }
}

using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.Core.ViewModels;
using Obmerio.Communication.TopluSms;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;
using Obmerio.Wpf.Abstractions;
using Obmerio.Wpf.Abstractions.ViewModels;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.Http;
using System.Text.Json;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.ViewModels;

public class BulkShortMessageResultReportViewModel : SimpleViewModel
{
    private const string ShortMessageFilePrefix = "short_messages_";
    private const string ShortMessageFilePattern = "short_messages_*.json";
    private const string InProgressFileName = "short_messages_inprogress.json";
    private const int SmsTextMaxLength = 160;
    private const string ResultCodeSuccess = "Success";
    private const string ResultCodeFailedWithMissingSettings = "FailedWithMissingSettings";
    private const string ResultCodeFailedWithMissingRecipient = "FailedWithMissingRecipient";
    private const string ResultCodeFailedWithLengthLimit = "FailedWithLengthLimit";
    private const string ResultCodeFailedWithProviderError = "FailedWithProviderError";
    private const string ResultCodeFailedWithException = "FailedWithException";
    private ObservableCollection<ShortMessageInfoDto> records = [];
    private ObservableCollection<string> shortMessageFiles = [];
    private ShortMessageSummaryDto summary = new();
    private ShortMessageInfoDto? selectedRecord;
    private string? selectedShortMessageFile;
    private bool isUpdatingSelectedShortMessageFile;
    private IAppInfo appInfo => HostManager.GetRequiredService<IAppInfo>();
    private IApplicationSettings applicationSettings => HostManager.GetRequiredService<IApplicationSettings>();
    private IBulkShortMessageAppService dataService => HostManager.GetRequiredService<IBulkShortMessageAppService>();
    private ICurrentUser currentUser => HostManager.GetRequiredService<ICurrentUser>();

    public BulkShortMessageResultReportViewModel()
    {
        TitleResourceKey = "BulkShortMessageResultReportTitle";

        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Lg,
            Width = 900,
            Height = 600
        };

        RefreshCommand = new AsyncCommand(LoadAsync);
        SaveCommand = new AsyncCommand(SaveAsync);
        SendShortMessagesCommand = new AsyncCommand(SendShortMessagesAsync, CanSendShortMessages);
        FinishWorkCommand = new AsyncCommand(FinishWorkAsync, CanFinishWork);
        DeleteWaitingRecordCommand = new AsyncCommand<ShortMessageInfoDto?>(DeleteWaitingRecordAsync, CanDeleteWaitingRecord);
    }

    public IAsyncCommand RefreshCommand { get; }

    public IAsyncCommand SaveCommand { get; }

    public IAsyncCommand SendShortMessagesCommand { get; }

    public IAsyncCommand FinishWorkCommand { get; }

    public IAsyncCommand DeleteWaitingRecordCommand { get; }

    public ObservableCollection<ShortMessageInfoDto> Records
    {
        get => records;
        set => SetProperty(ref records, value);
    }

    public ObservableCollection<string> ShortMessageFiles
    {
        get => shortMessageFiles;
        set => SetProperty(ref shortMessageFiles, value);
    }

    public ShortMessageSummaryDto Summary
    {
        get => summary;
        set => SetProperty(ref summary, value);
    }

    public ShortMessageInfoDto? SelectedRecord
    {
        get => selectedRecord;
        set
        {
            SetProperty(ref selectedRecord, value);
            ((IDelegateCommand)DeleteWaitingRecordCommand).RaiseCanExecuteChanged();
        }
    }

    public string? SelectedShortMessageFile
    {
        get => selectedShortMessageFile;
        set
        {
            if (!SetProperty(ref selectedShortMessageFile, value)) return;
            ((IDelegateCommand)SendShortMessagesCommand).RaiseCanExecuteChanged();
            ((IDelegateCommand)FinishWorkCommand).RaiseCanExecuteChanged();
            // Programmatic changes from RefreshShortMessageFilesAsync set the guard flag so they
            // do not start a second load; only user picks load the file here, and the returned
            // task is not awaited.
            if (isUpdatingSelectedShortMessageFile || string.IsNullOrWhiteSpace(value)) return;
            _ = LoadSelectedFileAsync(value);
        }
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        await LoadAsync();
    }

    private async Task LoadAsync()
    {
        await RefreshShortMessageFilesAsync();

        var filePath = GetSelectedFilePath();
        if (!File.Exists(filePath))
        {
            Records = new ObservableCollection<ShortMessageInfoDto>();
            Summary = new ShortMessageSummaryDto();
            FinishWorkCommand.RaiseCanExecuteChanged();
            OnNotify(L["BulkShortMessageResultReportFileNotFound"],
                MessageTypes.Warning);
            return;
        }

        var json = await File.ReadAllTextAsync(filePath);
        var items = ParseItems(json, out var parsedReport);

        Records = new ObservableCollection<ShortMessageInfoDto>(items);
        // A stored summary is shown as written; one is only computed when the file is the plain
        // list format.
        Summary = parsedReport?.Summary ?? BuildSummary(items);
        ((IDelegateCommand)SendShortMessagesCommand).RaiseCanExecuteChanged();
        FinishWorkCommand.RaiseCanExecuteChanged();
        ((IDelegateCommand)DeleteWaitingRecordCommand).RaiseCanExecuteChanged();
    }

    private async Task LoadSelectedFileAsync(string fileName)
    {
        var filePath = Path.Combine(appInfo.LocalDataPath, fileName);
        if (!File.Exists(filePath)) return;

        var json = await File.ReadAllTextAsync(filePath);
        var items = ParseItems(json, out var parsedReport);

        Records = new ObservableCollection<ShortMessageInfoDto>(items);
        Summary = parsedReport?.Summary ?? BuildSummary(items);
        ((IDelegateCommand)SendShortMessagesCommand).RaiseCanExecuteChanged();
        FinishWorkCommand.RaiseCanExecuteChanged();
        ((IDelegateCommand)DeleteWaitingRecordCommand).RaiseCanExecuteChanged();
    }

    private async Task SaveAsync()
    {
        var filePath = GetSelectedFilePath();
        Directory.CreateDirectory(appInfo.LocalDataPath);

        // The summary is rebuilt from the current records so it matches after removals.
        var report = new ShortMessageReportDto
        {
            Summary = BuildSummary([.. Records]),
            Items = [.. Records]
        };

        var json = JsonSerializer.Serialize(report, JsonOptions);
        await File.WriteAllTextAsync(filePath, json);

        Summary = report.Summary;
        ((IDelegateCommand)SendShortMessagesCommand).RaiseCanExecuteChanged();
        FinishWorkCommand.RaiseCanExecuteChanged();
        OnNotify(L["SaveSuccessMessage"], MessageTypes.Success);
    }

    private bool CanSendShortMessages() => File.Exists(GetSelectedFilePath()) &&
                                           Records.Any(x =>
                                               !string.Equals(x?.ResultCode, ResultCodeSuccess,
                                                   StringComparison.OrdinalIgnoreCase));

    private async Task SendShortMessagesAsync()
    {
        if (!CanSendShortMessages()) return;

        // The file is re-read instead of using Records so that sending works on what is on disk;
        // unsaved removals in the grid are not sent from memory.
        var filePath = GetSelectedFilePath();
        var json = await File.ReadAllTextAsync(filePath);
        var allItems = ParseItems(json);
        // Anything not marked Success is retried, including earlier failures and entries with no
        // result code.
        var pendingItems = allItems
            .Where(x => !string.Equals(x?.ResultCode, ResultCodeSuccess, StringComparison.OrdinalIgnoreCase))
            .ToList();
        if (pendingItems.Count == 0) return;

        var options = new TopluSmsApiSenderOptions
        {
            Key = applicationSettings.GetPropertyValue<string>("TopluSmsApiKey"),
            Hash = applicationSettings.GetPropertyValue<string>("TopluSmsApiHash"),
            Sender = applicationSettings.GetPropertyValue<string>("TopluSmsApiSender")
        };

        // With incomplete provider settings no request is made; every pending entry is stamped as
        // failed and the file is written so the outcome is kept.
        if (string.IsNullOrWhiteSpace(options.Key) || string.IsNullOrWhiteSpace(options.Hash) ||
            string.IsNullOrWhiteSpace(options.Sender))
        {
            string message = L["TopluSmsApiMissingSettingsMessage"];
            foreach (var item in pendingItems)
            {
                item.LastSendAttemptDate = DateTime.Now;
                item.ResultCode = ResultCodeFailedWithMissingSettings;
                item.Result = message;
            }

            await File.WriteAllTextAsync(filePath, SerializeReportJson(allItems));
            await LoadAsync();
            return;
        }

        using var httpClient = new HttpClient();
        var sender = new TopluSmsApiSender(httpClient, options, L, null);

        foreach (var item in pendingItems)
        {
            item.LastSendAttemptDate = DateTime.Now;

            // The null-conditional only covers the phone check; a null entry would still fail on
            // the next line when its result code is set.
            if (string.IsNullOrWhiteSpace(item?.PhoneNumber))
            {
                item.ResultCode = ResultCodeFailedWithMissingRecipient;
                item.Result = L["TopluSmsApiRecipientsRequired"];
                continue;
            }

            var messageContent = item.MessageContent ?? string.Empty;
            if (string.IsNullOrWhiteSpace(messageContent))
            {
                item.ResultCode = ResultCodeFailedWithException;
                item.Result = "Mesaj içeriği boş.";
                continue;
            }

            // Messages over 160 characters are rejected before sending rather than split, e.g. a
            // 172-character text gets "(172/160)".
            if (messageContent.Length > SmsTextMaxLength)
            {
                item.ResultCode = ResultCodeFailedWithLengthLimit;
                item.Result = $"Mesaj uzunluğu limiti aşıldı ({messageContent.Length}/{SmsTextMaxLength}).";
                continue;
            }

            // Each recipient is sent separately and an exception only marks that entry, so one
            // failure does not stop the rest of the batch.
            try
            {
                var result = await sender.SendAsync(messageContent, [item.PhoneNumber]);
                item.ResultCode = result.IsSuccess
                    ? ResultCodeSuccess
                    : ResultCodeFailedWithProviderError;
                item.Result = result.IsSuccess
                    ? L["TopluSmsApiSendSuccessMessage"]
                    : $"{result.StatusCode} - {result.StatusMessage}";
            }
            catch (Exception ex)
            {
                item.ResultCode = ResultCodeFailedWithException;
                item.Result = ex.Message;
            }
        }

        // Results are written once after the loop; if the process stops midway, the outcomes of
        // this run are not on disk.
        await File.WriteAllTextAsync(filePath, SerializeReportJson(allItems));
        await LoadAsync();
    }

    private bool CanFinishWork() => File.Exists(GetSelectedFilePath());

    private async Task FinishWorkAsync()
    {
        if (!CanFinishWork()) return;

        // The history record is saved before the file is moved, so a failed save leaves the batch
        // file in place to finish again.
        var saveResult = await SaveBatchHistoryAsync();
        if (!saveResult.IsSuccess)
        {
            OnNotify(saveResult.Message, MessageTypes.Error);
            return;
        }

        var filePath = GetSelectedFilePath();
        // The archive name is accurate to the minute and Move overwrites, so finishing two batches
        // in the same minute keeps only the later file. It also matches the list pattern, so
        // archived batches stay selectable.
        var archivedFileName = $"{ShortMessageFilePrefix}{DateTime.Now:yyyy-MM-ddTHHmm}.json";
        var archivedPath = Path.Combine(appInfo.LocalDataPath, archivedFileName);
        File.Move(filePath, archivedPath, true);

        Records = [];
        Summary = new ShortMessageSummaryDto();
        SelectedRecord = null;
        ((IDelegateCommand)SendShortMessagesCommand).RaiseCanExecuteChanged();
        FinishWorkCommand.RaiseCanExecuteChanged();
        ((IDelegateCommand)DeleteWaitingRecordCommand).RaiseCanExecuteChanged();
        await RefreshShortMessageFilesAsync();
        await Task.CompletedTask;
    }

    /// <summary>
    /// Counts and items come from the in-memory Records, not the file, so unsaved grid state is
    /// what gets stored.
    /// </summary>
    private async Task<ServiceResponse<BulkShortMessageBatchDto>> SaveBatchHistoryAsync()
    {
        var items = Records?.ToList() ?? [];
        var model = new BulkShortMessageBatchDto
        {
            BatchDate = DateTime.Now,
            Channel = "TopluSms",
            MessageTemplate = applicationSettings.GetPropertyValue<string>("CustomerBalanceNotificationTemplateText"),
            TotalCount = items.Count,
            SuccessCount = items.Count(x => string.Equals(x?.ResultCode, ResultCodeSuccess, StringComparison.OrdinalIgnoreCase)),
            FailedCount = items.Count(x => (x?.ResultCode ?? string.Empty).StartsWith("Failed", StringComparison.OrdinalIgnoreCase)),
            BatchStatu = "Completed",
            CreatedBy = currentUser.UserName,
            Items = [.. items.Select(MapToItemDto)]
        };

        return await dataService.SaveBatchAsync(model);
    }

    private static BulkShortMessageItemDto MapToItemDto(ShortMessageInfoDto item)
    {
        return new BulkShortMessageItemDto
        {
            CustomerId = item.CustomerId,
            CustomerName = item.CustomerName,
            PhoneNumber = item.PhoneNumber,
            PhoneNumberType = item.PhoneNumberType,
            MessageContent = item.MessageContent,
            LastSendAttemptDate = item.LastSendAttemptDate,
            ItemStatu = MapItemStatu(item.ResultCode),
            Result = item.Result
        };
    }

    /// <summary>
    /// Collapses the detailed result codes into the three item states stored in history: Success,
    /// Failed, or Waiting for anything else including null.
    /// </summary>
    private static string MapItemStatu(string? resultCode)
    {
        if (string.Equals(resultCode, ResultCodeSuccess, StringComparison.OrdinalIgnoreCase)) return ResultCodeSuccess;
        if ((resultCode ?? string.Empty).StartsWith("Failed", StringComparison.OrdinalIgnoreCase)) return "Failed";
        return "Waiting";
    }

    /// <summary>
    /// A command parameter wins over the selection; only entries whose code is exactly "Waiting"
    /// (any case) can be removed, so entries with no code cannot.
    /// </summary>
    private bool CanDeleteWaitingRecord(ShortMessageInfoDto? item)
    {
        var targetItem = item ?? SelectedRecord;
        if (targetItem is null) return false;
        return string.Equals(targetItem.ResultCode, "Waiting", StringComparison.OrdinalIgnoreCase);
    }

    private async Task DeleteWaitingRecordAsync(ShortMessageInfoDto? item)
    {
        var targetItem = item ?? SelectedRecord;
        if (!CanDeleteWaitingRecord(targetItem)) return;
        Records.Remove(targetItem!);
        if (ReferenceEquals(SelectedRecord, targetItem))
        {
            SelectedRecord = null;
        }

        // Removal is saved straight away because sending re-reads the file.
        await SaveAsync();
        ((IDelegateCommand)SendShortMessagesCommand).RaiseCanExecuteChanged();
        FinishWorkCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// With no file chosen the in-progress file is used, so actions work before the list has been
    /// loaded.
    /// </summary>
    private string GetSelectedFilePath()
    {
        var fileName = string.IsNullOrWhiteSpace(SelectedShortMessageFile)
            ? InProgressFileName
            : SelectedShortMessageFile;
        return Path.Combine(appInfo.LocalDataPath, fileName);
    }

    /// <summary>
    /// Lists batch files newest name first; the current choice is kept if it still exists, else the
    /// in-progress file, else the first listed, else null.
    /// </summary>
    private async Task RefreshShortMessageFilesAsync()
    {
        await Task.CompletedTask;
        Directory.CreateDirectory(appInfo.LocalDataPath);

        var files = Directory
            .GetFiles(appInfo.LocalDataPath, ShortMessageFilePattern, SearchOption.TopDirectoryOnly)
            .Select(Path.GetFileName)
            .Where(x => !string.IsNullOrWhiteSpace(x) && x.StartsWith(ShortMessageFilePrefix, StringComparison.OrdinalIgnoreCase))
            .OrderByDescending(x => x)
            .ToList();

        ShortMessageFiles = new ObservableCollection<string>(files);

        var targetFile = SelectedShortMessageFile;
        if (string.IsNullOrWhiteSpace(targetFile) ||
            !files.Contains(targetFile, StringComparer.OrdinalIgnoreCase))
        {
            targetFile = files.FirstOrDefault(x => string.Equals(x, InProgressFileName, StringComparison.OrdinalIgnoreCase))
                         ?? files.FirstOrDefault();
        }

        // The flag must wrap only the assignment: LoadAsync reads the file itself right after
        // this, and a load from the setter would race it.
        isUpdatingSelectedShortMessageFile = true;
        SelectedShortMessageFile = targetFile;
        isUpdatingSelectedShortMessageFile = false;
    }

    private static List<ShortMessageInfoDto> ParseItems(string json)
    {
        return ParseItems(json, out _);
    }

    private static List<ShortMessageInfoDto> ParseItems(string json, out ShortMessageReportDto? report)
    {
        report = null;
        if (string.IsNullOrWhiteSpace(json)) return [];

        try
        {
            report = JsonSerializer.Deserialize<ShortMessageReportDto>(json, JsonOptions);
        }
        catch (JsonException)
        {
            // Ignore and try legacy format.
        }

        // A report with an empty Items list is treated like a parse miss, so an empty report and
        // an unreadable file both end in the list attempt and then an empty result.
        if (report?.Items is { Count: > 0 })
        {
            return report.Items;
        }

        try
        {
            return JsonSerializer.Deserialize<List<ShortMessageInfoDto>>(json, JsonOptions) ?? [];
        }
        catch (JsonException)
        {
            return [];
        }
    }

    private static string SerializeReportJson(List<ShortMessageInfoDto> items)
    {
        return JsonSerializer.Serialize(
            new ShortMessageReportDto
            {
                Summary = BuildSummary(items),
                Items = items
            },
            JsonOptions);
    }

    private static ShortMessageSummaryDto BuildSummary(List<ShortMessageInfoDto> items)
    {
        return new ShortMessageSummaryDto
        {
            Total = items.Count,
            Success = items.Count(x => string.Equals(x?.ResultCode, ResultCodeSuccess, StringComparison.OrdinalIgnoreCase)),
            Failed = items.Count(x => (x?.ResultCode ?? string.Empty).StartsWith("Failed", StringComparison.OrdinalIgnoreCase))
        };
    }

    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        WriteIndented = true
    };
}

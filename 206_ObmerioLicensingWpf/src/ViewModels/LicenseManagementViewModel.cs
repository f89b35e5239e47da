/*
 * Lets the user add, pick, inspect and delete license files kept as .llx files in the app's local
 * directory, and shows which one is current. Pasted text, or a chosen file turned into base64, is
 * checked by writing it to a temporary file and loading it through LicenseManager. A valid license
 * that is not a duplicate is then saved as a new managed file. The grid lists every .llx file
 * under that directory, each loaded with false as the second argument only to read its fields,
 * while applying a file records its path under the "Licensing" user setting and loads it with
 * true. OnRefresh rebuilds the license view, the selected path and the grid; it runs at
 * InitializeAsync and after each change.
 */
using DevExpress.Mvvm;
using System.ComponentModel;
using Obmerio.Core.Common;
using Obmerio.Licensing.Helpers;
using Obmerio.Licensing.Settings;
using Obmerio.Protector;
using Obmerio.Protector.Models;
using Obmerio.Protector.Models.License;
using Obmerio.Protector.Models.Utils;
using Obmerio.Wpf.Abstractions.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using Obmerio.Protector.Enums;
using Obmerio.Wpf.Abstractions.ViewModels;
using LicenseManager = Obmerio.Protector.LicenseManager;

namespace Obmerio.Licensing.Wpf.ViewModels;

/// <summary>
/// Dialog view model whose commands act on LicenseManagementModel; the path of the current license
/// lives in user settings, not in a field here.
/// </summary>
public class LicenseManagementViewModel : SimpleViewModel<LicenseManagementModel>
{
    /// <summary>
    /// Start of generated file names, giving "license-" followed by the local time down to
    /// milliseconds.
    /// </summary>
    private const string ManagedLicensePrefix = "license";
    /// <summary>
    /// Used for saved files, for the grid's search pattern and for the temporary files used in
    /// validation.
    /// </summary>
    private const string LicenseExtension = ".llx";

    /// <summary>
    /// Builds the model from the license LicenseManager holds now, sets the dialog size and binds
    /// each command to its handler and guard.
    /// </summary>
    public LicenseManagementViewModel()
    {
        Model = new LicenseManagementModel
        {
            License = new LicenseViewModel(LicenseManager.CurrentLicenseInfo)
        };

        TitleResourceKey = "LicenseManagementTitle";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.LargeExtra,
            Height = 620,
            Width = 920
        };

        SaveCommand = new DelegateCommand(OnSave, CanSave);
        LoadLlxCommand = new DelegateCommand(OnLoadLlx);
        ApplyLoadedLicenseCommand = new DelegateCommand<LoadedLicenseFileItem>(OnApplyLoadedLicense, CanApplyLoadedLicense);
        DeleteLoadedLicenseCommand = new DelegateCommand<LoadedLicenseFileItem>(OnDeleteLoadedLicense, CanDeleteLoadedLicense);
        ShowLoadedLicenseDetailsCommand = new DelegateCommand<LoadedLicenseFileItem>(OnShowLoadedLicenseDetails, CanShowLoadedLicenseDetails);
        NewLicenseRequestCommand = new DelegateCommand(OnNewLicenseRequest);
        ConfirmCommand = new DelegateCommand(OnConfirm, CanConfirm);
        CreateTrialCommand = new DelegateCommand(OnCreateTrial, CanCreateTrial);
        RefreshCommand = new DelegateCommand(OnRefresh);

        // Each change of the input re-checks Save and rebuilds the preview line, so every edit
        // writes, loads and deletes one temporary file.
        Model.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(LicenseManagementModel.LicenseContentInput))
            {
                SaveCommand.RaiseCanExecuteChanged();
                UpdateLoadedLicenseInfoFromInput();
            }
        };
    }

    /// <summary>
    /// Read only by CanConfirm; Confirm can run only while this equals LicenseStatus.Valid.
    /// </summary>
    private LicenseStatus currentLicenseStatus
    {
        get;
        set;
    }

    public DelegateCommand SaveCommand
    {
        get;
    }
    public DelegateCommand LoadLlxCommand
    {
        get;
    }
    public DelegateCommand<LoadedLicenseFileItem> ApplyLoadedLicenseCommand
    {
        get;
    }
    public DelegateCommand<LoadedLicenseFileItem> DeleteLoadedLicenseCommand
    {
        get;
    }
    public DelegateCommand<LoadedLicenseFileItem> ShowLoadedLicenseDetailsCommand
    {
        get;
    }
    public DelegateCommand NewLicenseRequestCommand
    {
        get;
    }
    public DelegateCommand ConfirmCommand
    {
        get;
    }
    public DelegateCommand CreateTrialCommand
    {
        get;
    }
    public DelegateCommand RefreshCommand
    {
        get;
    }

    /// <summary>
    /// Save is enabled for any non-blank input; parsing and duplicate checks happen only in OnSave.
    /// </summary>
    private bool CanSave() => !string.IsNullOrWhiteSpace(Model.LicenseContentInput);

    /// <summary>
    /// Checks run in a fixed order (validity, duplicate ID, duplicate key) and the file is written
    /// only after all pass. Each check parses the input again through a temporary file, and each
    /// duplicate check also reloads every grid file.
    /// </summary>
    private void OnSave()
    {
        var input = Model.LicenseContentInput?.Trim();
        if (string.IsNullOrWhiteSpace(input))
            return;

        var existingLicense = TryLoadLicenseResultFromContent(input);
        // A null result covers unreadable content and load exceptions, since
        // TryLoadLicenseResultFromContent returns null for both.
        if (existingLicense?.License == null || existingLicense.Status == LicenseStatus.Invalid)
        {
            OnNotify(L["Licensing_InvalidLicenseCannotBeAdded"], MessageTypes.Warning);
            return;
        }

        if (HasDuplicateLicenseIdInGrid(input))
        {
            OnNotify(L["Licensing_DuplicateLicenseId"], MessageTypes.Warning);
            return;
        }

        if (HasDuplicateLicenseKeyInGrid(input))
        {
            OnNotify(L["Licensing_DuplicateLicenseKey"], MessageTypes.Warning);
            return;
        }

        string targetPath;
        try
        {
            // Any write failure stops here, so the settings and the input stay as they were.
            targetPath = WriteLicenseFromTextOrBase64(input);
        }
        catch
        {
            OnNotify(L["Licensing_OperationFailed"], MessageTypes.Error);
            return;
        }

        // Clearing the input fires the PropertyChanged handler, which empties the preview line, so
        // the info line has to be set afterwards on the next lines.
        Model.LicenseContentInput = string.Empty;
        Model.SelectedLicenseFilePath = targetPath;
        // The new file becomes current in settings; OnRefresh then reads
        // LicenseManager.CurrentLicenseInfo again and marks the file in the grid.
        SaveCurrentLicenseFileSetting(targetPath);
        Model.LoadedLicenseInfoLine = BuildLoadedLicenseInfoLine(targetPath);
        OnRefresh();
        OnNotify(L["Licensing_LicenseApplied"], MessageTypes.Information);
    }

    private static bool CanShowLoadedLicenseDetails(LoadedLicenseFileItem item) => item != null;

    /// <summary>
    /// Opens the "License" view with details read from the item's file and blocks until the view
    /// call finishes; a file that cannot be read shows the placeholder details model.
    /// </summary>
    private void OnShowLoadedLicenseDetails(LoadedLicenseFileItem item)
    {
        if (item == null)
        {
            return;
        }

        try
        {
            var viewService = HostManager.GetRequiredService<ISimpleViewService>();
            var model = BuildLicenseDetailsModel(item.FullPath);
            viewService.Show("License", model, true).GetAwaiter().GetResult();
        }
        catch
        {
            OnNotify(L["Licensing_OperationFailed"], MessageTypes.Error);
        }
    }

    /// <summary>
    /// Opens the "NewLicenseRequest" view and blocks until that call finishes; errors only produce
    /// a notification.
    /// </summary>
    private void OnNewLicenseRequest()
    {
        try
        {
            var viewService = HostManager.GetRequiredService<ISimpleViewService>();
            viewService.Show("NewLicenseRequest", true).GetAwaiter().GetResult();
        }
        catch
        {
            OnNotify(L["Licensing_OperationFailed"], MessageTypes.Error);
        }
    }

    /// <summary>
    /// Only fills the input box; the user still has to Save to keep the file. The filter also
    /// allows any file type.
    /// </summary>
    private void OnLoadLlx()
    {
        var dialog = new OpenFileDialog
        {
            Title = L["Licensing_LoadLlx"],
            Filter = "LLX Files (*.llx)|*.llx|All Files (*.*)|*.*",
            CheckFileExists = true,
            CheckPathExists = true,
            Multiselect = false
        };

        if (dialog.ShowDialog() != true)
        {
            return;
        }

        try
        {
            var bytes = File.ReadAllBytes(dialog.FileName);
            // Base64 lets binary content pass through the text input; WriteLicenseFromTextOrBase64
            // decodes it back to the same bytes.
            var text = Convert.ToBase64String(bytes);
            Model.LicenseContentInput = text;
        }
        catch
        {
            OnNotify(L["Licensing_OperationFailed"], MessageTypes.Error);
        }
    }

    /// <summary>
    /// Also checks that the file still exists, since it may have been removed after the grid was
    /// built.
    /// </summary>
    private bool CanApplyLoadedLicense(LoadedLicenseFileItem item) => item != null && !string.IsNullOrWhiteSpace(item.FullPath) && File.Exists(item.FullPath);

    private bool CanDeleteLoadedLicense(LoadedLicenseFileItem item) => item != null && !string.IsNullOrWhiteSpace(item.FullPath) && File.Exists(item.FullPath);

    /// <summary>
    /// Stores the setting before loading the file into LicenseManager, then refreshes so the grid
    /// and the license view show the new current file.
    /// </summary>
    private void OnApplyLoadedLicense(LoadedLicenseFileItem item)
    {
        if (!CanApplyLoadedLicense(item))
            return;

        SaveCurrentLicenseFileSetting(item.FullPath);
        Model.SelectedLicenseFilePath = item.FullPath;
        Model.LoadedLicenseInfoLine = BuildLoadedLicenseInfoLine(item);
        ApplyLicenseToManager(item.FullPath);
        OnRefresh();
        OnNotify(L["Licensing_LicenseApplied"], MessageTypes.Information);
    }

    private void OnDeleteLoadedLicense(LoadedLicenseFileItem item)
    {
        if (!CanDeleteLoadedLicense(item))
            return;

        try
        {
            var currentLicenseFile = GetCurrentLicenseFileSetting();
            // Checked before deletion, while both paths still name the same file.
            var wasCurrentLicenseFile = AreSamePath(currentLicenseFile, item.FullPath);

            // LicenseHelper receives the path while the file still exists, and only then is it
            // deleted.
            LicenseHelper.ClearLicenseFileFromStates(item.FullPath);
            File.Delete(item.FullPath);

            // The setting and the info line are cleared only when the deleted file was the current
            // one; other files leave both alone.
            if (wasCurrentLicenseFile)
            {
                SaveCurrentLicenseFileSetting(null);
                Model.LoadedLicenseInfoLine = string.Empty;
            }

            OnRefresh();
            OnNotify(L["Licensing_LicenseDeleted"], MessageTypes.Information);
        }
        catch
        {
            OnNotify(L["Licensing_OperationFailed"], MessageTypes.Error);
        }
    }

    /// <summary>
    /// Rebuilds all shown state from LicenseManager, the settings and the disk, then re-evaluates
    /// the two commands whose guards depend on that state.
    /// </summary>
    private void OnRefresh()
    {
        Model.License = new LicenseViewModel(LicenseManager.CurrentLicenseInfo);
        Model.SelectedLicenseFilePath = GetCurrentLicenseFileSetting() ?? string.Empty;
        Model.SetLoadedLicenseFiles(GetLoadedLicenseFiles());
        ConfirmCommand.RaiseCanExecuteChanged();
        CreateTrialCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Any exception while reading LicenseManager.Current counts as "cannot confirm".
    /// </summary>
    private bool CanConfirm()
    {
        try
        {
            return LicenseManager.Current != null && currentLicenseStatus == LicenseStatus.Valid;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Runs the guard again, so a call while disabled gives a warning instead of closing; closing
    /// goes through ClosingCommand with a new CancelEventArgs.
    /// </summary>
    private void OnConfirm()
    {
        if (!CanConfirm())
        {
            OnNotify(L["Licensing_SelectValidLicenseBeforeContinue"], MessageTypes.Warning);
            return;
        }

        if (ClosingCommand.CanExecute(new CancelEventArgs()))
        {
            ClosingCommand.Execute(new CancelEventArgs());
        }
    }

    private bool CanCreateTrial() => LicenseHelper.CanCreateTrialFromCurrentContext();

    /// <summary>
    /// The trial helper runs on the thread pool and is awaited synchronously; false gives a warning
    /// and leaves the state unchanged.
    /// </summary>
    private void OnCreateTrial()
    {
        var trialCreated = System.Threading.Tasks.Task.Run(LicenseHelper.CreateTrialFromCurrentContextAsync).GetAwaiter().GetResult();
        if (!trialCreated)
        {
            OnNotify(L["Licensing_TrialNotAvailable"], MessageTypes.Warning);
            return;
        }

        // After a trial is created, the path stored in settings, if any, is loaded into
        // LicenseManager before the view is refreshed.
        var currentPath = GetCurrentLicenseFileSetting();
        if (!string.IsNullOrWhiteSpace(currentPath))
            ApplyLicenseToManager(currentPath);
        OnRefresh();
        OnNotify(L["Licensing_TrialCreated"], MessageTypes.Information);
    }

    /// <summary>
    /// Loads the file with true as the second argument; a blank or missing path does nothing, and
    /// exceptions are caught without any notification.
    /// </summary>
    private void ApplyLicenseToManager(string licensePath)
    {
        if (string.IsNullOrWhiteSpace(licensePath) || !File.Exists(licensePath))
            return;

        try
        {
            // Task.Run runs the load without the UI synchronization context, so blocking on
            // GetResult does not wait for a continuation queued to the blocked UI thread.
            _ = System.Threading.Tasks.Task.Run(async () => await LicenseManager
                .LoadLicenseAsync(licensePath, true)
                .ConfigureAwait(false)).GetAwaiter().GetResult();
        }
        catch
        {
        }
    }

    /// <summary>
    /// The target path is chosen first, so both branches write to the same unique file. Whitespace
    /// is removed before decoding, so "QUJD\nREVG" decodes as "QUJDREVG". If decoding throws, the
    /// input is stored unchanged as UTF-8 text.
    /// </summary>
    private string WriteLicenseFromTextOrBase64(string input)
    {
        var path = CreateManagedLicensePath();
        var textWithoutWhitespaces = RemoveWhitespaces(input);
        try
        {
            var payloadBytes = Convert.FromBase64String(textWithoutWhitespaces);
            File.WriteAllBytes(path, payloadBytes);
            return path;
        }
        catch
        {
            File.WriteAllText(path, input, System.Text.Encoding.UTF8);
            return path;
        }
    }

    /// <summary>
    /// Drops every char for which char.IsWhiteSpace is true, including spaces, tabs and line
    /// breaks, keeping the rest in order.
    /// </summary>
    private static string RemoveWhitespaces(string text)
    {
        var sb = new System.Text.StringBuilder(text.Length);
        foreach (var ch in text)
        {
            if (char.IsWhiteSpace(ch))
                continue;

            sb.Append(ch);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Directory.CreateDirectory does nothing for an existing directory, so every call can safely
    /// ensure the folder exists before writing.
    /// </summary>
    private static string GetLicenseDirectoryPath()
    {
        var appInfo = HostManager.GetRequiredService<IAppInfo>();
        Directory.CreateDirectory(appInfo.LocalPath);
        return appInfo.LocalPath;
    }

    /// <summary>
    /// Without a name, a timestamp-based name is used; otherwise the sanitized name is used. On a
    /// clash, "-1", "-2" and so on are appended, so "license-&lt;stamp&gt;.llx" becomes
    /// "license-&lt;stamp&gt;-1.llx".
    /// </summary>
    private static string CreateManagedLicensePath(string fileNameWithoutExtension = null)
    {
        var baseName = string.IsNullOrWhiteSpace(fileNameWithoutExtension)
            ? $"{ManagedLicensePrefix}-{DateTime.Now:yyyyMMddHHmmssfff}"
            : SanitizeFileName(fileNameWithoutExtension);

        if (string.IsNullOrWhiteSpace(baseName))
            baseName = $"{ManagedLicensePrefix}-{DateTime.Now:yyyyMMddHHmmssfff}";

        var directory = GetLicenseDirectoryPath();
        var path = Path.Combine(directory, baseName + LicenseExtension);
        var suffix = 1;
        while (File.Exists(path))
        {
            path = Path.Combine(directory, $"{baseName}-{suffix++}{LicenseExtension}");
        }

        return path;
    }

    /// <summary>
    /// Returns the .llx files in the directory and its subdirectories, newest write first, each
    /// filled in by loading it; the work grows with the number of files.
    /// </summary>
    private List<LoadedLicenseFileItem> GetLoadedLicenseFiles()
    {
        var appInfo = HostManager.GetRequiredService<IAppInfo>();
        // Returns an empty list when the directory is missing, without creating it; the next call
        // creates it only when the directory exists.
        if (!Directory.Exists(appInfo.LocalPath))
            return new List<LoadedLicenseFileItem>();

        var licenseFiles = Directory.GetFiles(GetLicenseDirectoryPath(), "*" + LicenseExtension, SearchOption.AllDirectories)
            .Select(path => new FileInfo(path))
            .OrderByDescending(file => file.LastWriteTimeUtc)
            .ToList();

        var currentLicenseFile = GetCurrentLicenseFileSetting();

        return licenseFiles.Select(file => CreateLoadedLicenseFileItem(file, currentLicenseFile)).ToList();
    }

    /// <summary>
    /// Starts with "-" placeholders and Unknown status, so a file that cannot be parsed still shows
    /// a row; a load exception sets the status to Invalid.
    /// </summary>
    private LoadedLicenseFileItem CreateLoadedLicenseFileItem(FileInfo file, string currentLicenseFile)
    {
        var item = new LoadedLicenseFileItem
        {
            FileName = file.Name,
            FullPath = file.FullName,
            LicenseId = string.Empty,
            LicenseKey = string.Empty,
            IsCurrentLicenseFile = AreSamePath(file.FullName, currentLicenseFile),
            SizeBytes = file.Length,
            LastWriteTime = file.LastWriteTime,
            StartDate = "-",
            LicenseType = "-",
            LicensedTo = "-",
            ExpirationDate = "-",
            ValidityStatus = L["Licensing_Status_Unknown"]
        };

        try
        {
            var result = System.Threading.Tasks.Task.Run(async () => await LicenseManager
                .LoadLicenseAsync(file.FullName, false)
                .ConfigureAwait(false)).GetAwaiter().GetResult();

            item.ValidityStatus = GetValidityStatus(result);
            // A result without a license keeps the placeholders but still shows the status from
            // the load.
            if (result?.License == null)
                return item;

            item.LicenseId = GetLicenseId(result.License);
            item.LicenseKey = result.License.LicenseKey ?? string.Empty;
            item.LicenseType = result.License.Type.ToString();
            item.LicensedTo = GetLicensedTo(result.License);
            item.StartDate = result.License.IssuedOn.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture);
            // A license with no expiration date shows the localized "Unlimited" text instead of a
            // date.
            item.ExpirationDate = result.License.ExpirationDate.HasValue
                ? result.License.ExpirationDate.Value.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture)
                : L["Licensing_Unlimited"];
            item.ValidityStatus = GetValidityStatus(result);
        }
        catch
        {
            item.ValidityStatus = L["Licensing_Status_Invalid"];
        }

        return item;
    }

    /// <summary>
    /// Invalid, Expired and Revoked map directly; any other status counts as valid only when a
    /// license was returned, so a null license shows Unknown.
    /// </summary>
    private string GetValidityStatus(LicenseLoadResult<BaseLicense> result)
    {
        if (result == null)
            return L["Licensing_Status_Unknown"];

        return result.Status switch
        {
            LicenseStatus.Invalid => L["Licensing_Status_Invalid"],
            LicenseStatus.Expired => L["Licensing_Status_Expired"],
            LicenseStatus.Revoked => L["Licensing_Status_Revoked"],
            _ => result.License != null ? L["Licensing_Status_Valid"] : L["Licensing_Status_Unknown"]
        };
    }

    /// <summary>
    /// Looks up "UserName" on the runtime type by reflection; a missing property, a non-string
    /// value or a blank value all give "-".
    /// </summary>
    private static string GetLicensedTo(BaseLicense license)
    {
        var value = license.GetType().GetProperty("UserName")?.GetValue(license) as string;
        return string.IsNullOrWhiteSpace(value) ? "-" : value;
    }

    /// <summary>
    /// A candidate without a license ID is never a duplicate, and blank IDs in the grid are
    /// ignored; the match ignores case, so "AB-1" equals "ab-1".
    /// </summary>
    private bool HasDuplicateLicenseIdInGrid(string licenseContent)
    {
        var candidateResult = TryLoadLicenseResultFromContent(licenseContent);
        var candidateLicenseId = candidateResult?.License != null ? GetLicenseId(candidateResult.License) : null;
        if (string.IsNullOrWhiteSpace(candidateLicenseId))
            return false;

        var existing = GetLoadedLicenseFiles();
        return existing.Any(x => !string.IsNullOrWhiteSpace(x.LicenseId) && string.Equals(x.LicenseId, candidateLicenseId, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Same rule as the ID check, applied to LicenseKey: blank keys never match, and the match
    /// ignores case.
    /// </summary>
    private bool HasDuplicateLicenseKeyInGrid(string licenseContent)
    {
        var candidateResult = TryLoadLicenseResultFromContent(licenseContent);
        var candidateLicenseKey = candidateResult?.License?.LicenseKey;
        if (string.IsNullOrWhiteSpace(candidateLicenseKey))
            return false;

        var existing = GetLoadedLicenseFiles();
        return existing.Any(x => !string.IsNullOrWhiteSpace(x.LicenseKey) && string.Equals(x.LicenseKey, candidateLicenseKey, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Loads content without saving it: base64 is decoded if possible, otherwise the UTF-8 bytes of
    /// the input are used, and the bytes are written to a temporary file that is loaded with false
    /// as the second argument. Any failure returns null.
    /// </summary>
    private LicenseLoadResult<BaseLicense> TryLoadLicenseResultFromContent(string input)
    {
        try
        {
            var textWithoutWhitespaces = RemoveWhitespaces(input);
            byte[] bytes;

            try
            {
                bytes = Convert.FromBase64String(textWithoutWhitespaces);
            }
            catch
            {
                bytes = System.Text.Encoding.UTF8.GetBytes(input);
            }

            // The GUID keeps concurrent temporary names distinct; the finally block deletes the
            // file even when the load throws.
            var tempPath = Path.Combine(GetLicenseDirectoryPath(), $"_tmp-{Guid.NewGuid():N}{LicenseExtension}");
            File.WriteAllBytes(tempPath, bytes);

            try
            {
                var result = System.Threading.Tasks.Task.Run(async () => await LicenseManager
                    .LoadLicenseAsync(tempPath, false)
                    .ConfigureAwait(false)).GetAwaiter().GetResult();

                return result;
            }
            finally
            {
                if (File.Exists(tempPath))
                    File.Delete(tempPath);
            }
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Reads "LicenseId" by reflection and turns any value type into text with ToString; a missing
    /// property or null value gives an empty string.
    /// </summary>
    private static string GetLicenseId(BaseLicense license)
    {
        return license.GetType().GetProperty("LicenseId")?.GetValue(license)?.ToString() ?? string.Empty;
    }

    /// <summary>
    /// A missing file, a result without a license and an exception all give the same placeholder
    /// model, so the details view always gets a model.
    /// </summary>
    private LicenseInfo BuildLicenseDetailsModel(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
        {
            return CreateInvalidLicenseDetailsModel();
        }

        try
        {
            var result = System.Threading.Tasks.Task.Run(async () => await LicenseManager
                .LoadLicenseAsync(filePath, false)
                .ConfigureAwait(false)).GetAwaiter().GetResult();

            if (result?.License == null)
            {
                return CreateInvalidLicenseDetailsModel();
            }

            var model = LicenseInfo.GetFromResult(result);
            return model;
        }
        catch
        {
            return CreateInvalidLicenseDetailsModel();
        }
    }

    /// <summary>
    /// Placeholder details: key "-", empty holder, type "invalid", no expiry and DateTime.MinValue
    /// as the issue date.
    /// </summary>
    private LicenseInfo CreateInvalidLicenseDetailsModel()
    {
        var item = new LicenseInfo
        {
            LicenseKey = "-",
            LicensedTo = string.Empty
        };

        // These three are set by name; a name that does not resolve is skipped because prop is
        // then null.
        SetInternalProperty(item, nameof(LicenseInfo.LicenseType), "invalid");
        SetInternalProperty(item, nameof(LicenseInfo.ExpirationDate), (DateTime?)null);
        SetInternalProperty(item, nameof(LicenseInfo.IssuedOn), DateTime.MinValue);

        return item;
    }

    /// <summary>
    /// Builds a grid row for the file and formats it; any failure, such as a bad path, gives an
    /// empty line.
    /// </summary>
    private string BuildLoadedLicenseInfoLine(string filePath)
    {
        try
        {
            var file = new FileInfo(filePath);
            var item = CreateLoadedLicenseFileItem(file, GetCurrentLicenseFileSetting());
            return BuildLoadedLicenseInfoLine(item);
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Five localized labels, each followed by its value, joined with " | ", for example "Type: X |
    /// Licensed to: Y | …".
    /// </summary>
    private string BuildLoadedLicenseInfoLine(LoadedLicenseFileItem item)
    {
        return $"{L["Licensing_Grid_LicenseType"]}: {item.LicenseType} | " +
               $"{L["Licensing_Grid_LicensedTo"]}: {item.LicensedTo} | " +
               $"{L["Licensing_Grid_StartDate"]}: {item.StartDate} | " +
               $"{L["Licensing_Grid_ExpirationDate"]}: {item.ExpirationDate} | " +
               $"{L["Licensing_Grid_ValidityStatus"]}: {item.ValidityStatus}";
    }

    /// <summary>
    /// Live preview of the input: blank input clears the line, content that cannot be parsed shows
    /// the invalid-license text, and otherwise a row with no file data is formatted.
    /// </summary>
    private void UpdateLoadedLicenseInfoFromInput()
    {
        var invalidText = L["Licensing_InvalidLicenseCannotBeAdded"];
        var input = Model.LicenseContentInput?.Trim();
        if (string.IsNullOrWhiteSpace(input))
        {
            Model.LoadedLicenseInfoLine = string.Empty;
            return;
        }

        var result = TryLoadLicenseResultFromContent(input);
        if (result?.License == null)
        {
            Model.LoadedLicenseInfoLine = invalidText;
            return;
        }

        var item = new LoadedLicenseFileItem
        {
            LicenseType = result.License.Type.ToString(),
            LicensedTo = GetLicensedTo(result.License),
            StartDate = result.License.IssuedOn.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture),
            ExpirationDate = result.License.ExpirationDate.HasValue
                ? result.License.ExpirationDate.Value.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture)
                : L["Licensing_Unlimited"],
            ValidityStatus = GetValidityStatus(result)
        };

        Model.LoadedLicenseInfoLine = BuildLoadedLicenseInfoLine(item);
    }

    /// <summary>
    /// Read-modify-write of the "Licensing" settings object, so other fields in it are kept;
    /// passing null clears the current file. Does nothing when no settings manager is available.
    /// </summary>
    private void SaveCurrentLicenseFileSetting(string filePath)
    {
        if (userSettingsManager == null)
            return;

        var settings = userSettingsManager.GetObject("Licensing", new LicenseSettings()) ?? new LicenseSettings();
        settings.CurrentLicenseFile = filePath;
        userSettingsManager.SetObject("Licensing", settings);
    }

    /// <summary>
    /// Returns null when there is no settings manager or no path has been stored.
    /// </summary>
    private string GetCurrentLicenseFileSetting()
    {
        if (userSettingsManager == null)
            return null;

        var settings = userSettingsManager.GetObject("Licensing", new LicenseSettings()) ?? new LicenseSettings();
        return settings.CurrentLicenseFile;
    }

    /// <summary>
    /// Full paths are compared ignoring case, so "C:\A\..\A\x.llx" matches "c:\a\x.llx". A blank
    /// side never matches, and if GetFullPath throws, the raw strings are compared.
    /// </summary>
    private static bool AreSamePath(string left, string right)
    {
        if (string.IsNullOrWhiteSpace(left) || string.IsNullOrWhiteSpace(right))
            return false;

        try
        {
            return string.Equals(Path.GetFullPath(left), Path.GetFullPath(right), StringComparison.OrdinalIgnoreCase);
        }
        catch
        {
            return string.Equals(left, right, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Replaces each invalid file-name char with '-', so "my:lic" becomes "my-lic", and trims the
    /// result.
    /// </summary>
    private static string SanitizeFileName(string value)
    {
        var invalidChars = Path.GetInvalidFileNameChars();
        var sb = new System.Text.StringBuilder(value.Length);

        foreach (var ch in value)
        {
            sb.Append(invalidChars.Contains(ch) ? '-' : ch);
        }

        return sb.ToString().Trim();
    }

    /// <summary>
    /// Sets a public property by name via reflection; an unknown name is ignored.
    /// </summary>
    private static void SetInternalProperty<T>(LicenseInfo item, string propertyName, T value)
    {
        var prop = typeof(LicenseInfo).GetProperty(propertyName);
        prop?.SetValue(item, value);
    }

    /// <summary>
    /// Fills the grid and the current license before the base initialization runs.
    /// </summary>
    public override async System.Threading.Tasks.Task InitializeAsync()
    {
        OnRefresh();
        await base.InitializeAsync();
    }
}

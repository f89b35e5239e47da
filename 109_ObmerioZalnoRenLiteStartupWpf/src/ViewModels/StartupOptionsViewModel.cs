/*
 * Edits the startup options: whether the welcome screen shows and the business type. Stored values
 * come in through LoadFromProperties, which also keeps the raw items so a save can carry their
 * Ids. On initialization, and again after the setup dialog closes, the business type and installed
 * packages are reloaded from services in the background. While that runs, IsRefreshing disables
 * the setup command and business type editing. SaveAsync refuses to write until a refresh has
 * succeeded, then upserts the two properties through the named adjustment property service.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Startups;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Startup.Wpf.ViewModels;

public class StartupOptionsViewModel : SimpleViewModel<StartupOptionsModel>, IOptionsViewModel
{
    /// <summary>
    /// Items from the last LoadFromProperties call, keyed by property name with ordinal comparison.
    /// Reads and the Ids in MakeItem come from here.
    /// </summary>
    private readonly Dictionary<string, GenericPropertyItem> _loadedItems;
    private bool isRefreshing;
    private bool isBusinessTypeLoaded;
    private bool hasInstalledBusinessData;

    /// <summary>
    /// The service is resolved by name on every access rather than stored.
    /// </summary>
    private IGenericPropertyService adjustmentPropertyService =>
        HostManager.GetRequiredService<IGenericPropertyService>("EfAdjustmentPropertyRepository");

    public StartupOptionsViewModel()
    {
        _loadedItems = new Dictionary<string, GenericPropertyItem>(StringComparer.Ordinal);
        Model = new StartupOptionsModel();
        SetupCommand = new AsyncCommand(OnSetupAsync, () => !IsRefreshing);
        TitleResourceKey = "StartupOptions";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Width = 640,
            Height = 300
        };
    }

    public IAsyncCommand SetupCommand { get; }

    public bool HasInstalledBusinessData
    {
        get => hasInstalledBusinessData;
        private set => SetProperty(ref hasInstalledBusinessData, value);
    }

    /// <summary>
    /// isBusinessTypeLoaded raises no notification of its own, so changes here surface only through
    /// the IsRefreshing setter.
    /// </summary>
    public bool CanChangeBusinessType => isBusinessTypeLoaded && !IsRefreshing;

    public bool IsRefreshing
    {
        get => isRefreshing;
        private set
        {
            // Dependent notifications are raised only when the value actually changes.
            if (SetProperty(ref isRefreshing, value))
            {
                RaisePropertyChanged(nameof(CanChangeBusinessType));
                SetupCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        await RefreshBusinessStateAsync();
    }

    /// <summary>
    /// The finally block reloads state even if the dialog throws, because setup may have changed
    /// the business type or the installed packages.
    /// </summary>
    private async Task OnSetupAsync()
    {
        try
        {
            await AppCommands.ShowSimpleView("StartupSetup", isDialog: true);
        }
        finally
        {
            await RefreshBusinessStateAsync();
        }
    }

    private async Task RefreshBusinessStateAsync()
    {
        // Clearing the flag first means a failed refresh leaves saving blocked. On success it is
        // set back before the finally block resets IsRefreshing, whose setter then announces
        // CanChangeBusinessType.
        isBusinessTypeLoaded = false;
        IsRefreshing = true;

        try
        {
            var dataService = HostManager.GetRequiredService<IStartupAppService>();
            var history = HostManager.GetRequiredService<Obmerio.ZalnoRen.Lite.Core.Services.IPackageInstallationHistory>();
            // Both lookups run on a pool thread, and the results are assigned to the model after
            // the await.
            var state = await Task.Run(async () =>
            {
                var businessType = await dataService.GetBusinessTypeAsync();
                IReadOnlyList<Obmerio.ZalnoRen.Lite.Domain.Shared.PackageInstallationInfo> installed = await history.GetAsync();
                return (businessType, installed);
            });

            Model.Startup_BusinessType = state.businessType;
            // True when any installed package has a code other than "Common" or "GeneralReports".
            // An empty list gives false.
            HasInstalledBusinessData = state.installed.Any(item =>
                item.PackageCode is not "Common" and not "GeneralReports");
            isBusinessTypeLoaded = true;
        }
        catch (Exception ex) when (ex is IOException or InvalidDataException or ArgumentException or InvalidOperationException or UnauthorizedAccessException or DbException or { InnerException: DbException })
        {
            Msg.Show(new MessageEventArgs(MessageTypes.Error, L["Startup_BusinessTypeRefreshFailed"] + " " + ex.Message, null));
        }
        finally
        {
            IsRefreshing = false;
        }
    }

    public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
    {
        // Clears the items first so entries missing from the new set are not carried over from an
        // earlier load.
        _loadedItems.Clear();
        foreach (KeyValuePair<string, GenericPropertyItem> item in properties)
        {
            _loadedItems[item.Key] = item.Value;
        }

        // With no usable stored value, the welcome screen defaults to shown.
        Model.Startup_ShowWelcomeScreen = ReadBool("Startup_ShowWelcomeScreen", true);
        string? businessType = ReadString("Startup_BusinessType");
        // The stored business type goes through LegacyBusinessTypeUpgrade together with the older
        // schema property before use.
        businessType = Obmerio.ZalnoRen.Lite.Domain.Shared.LegacyBusinessTypeUpgrade.UpgradeBusinessType(
            businessType,
            ReadString("Startup_MarketProductSchema"));
        // A blank or missing result falls back to "General".
        Model.Startup_BusinessType = string.IsNullOrWhiteSpace(businessType) ? "General" : businessType;
    }

    public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
    {
        // Covers both a refresh still in progress and one that failed.
        if (!CanChangeBusinessType)
        {
            return ServiceResponseBuilder.Failure<List<GenericPropertyItem>>(L["Startup_BusinessTypeRefreshFailed"]);
        }

        var items = new List<GenericPropertyItem>
        {
            MakeItem(adjustmentId, "Startup_ShowWelcomeScreen", Model.Startup_ShowWelcomeScreen ? "1" : "0"),
            MakeItem(adjustmentId, "Startup_BusinessType", Model.Startup_BusinessType)
        };

        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    /// <summary>
    /// Carries over the Id of the loaded item with the same name when there is one. Otherwise the
    /// Id is Guid.Empty.
    /// </summary>
    private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
    {
        _loadedItems.TryGetValue(name, out GenericPropertyItem? existing);

        return new GenericPropertyItem
        {
            Id = existing?.Id ?? Guid.Empty,
            MasterId = adjustmentId,
            Name = name,
            Value = value
        };
    }

    private string? ReadString(string name)
    {
        _loadedItems.TryGetValue(name, out GenericPropertyItem? item);
        return item?.Value;
    }

    /// <summary>
    /// "True" and "false" parse as booleans, and integers count as true when nonzero, so "2" is
    /// true and "0" is false. Blank or other text such as "yes" returns defaultValue.
    /// </summary>
    private bool ReadBool(string name, bool defaultValue = false)
    {
        string? value = ReadString(name);
        if (string.IsNullOrWhiteSpace(value))
            return defaultValue;

        if (bool.TryParse(value, out bool result))
            return result;

        if (int.TryParse(value, out int asInt))
            return asInt != 0;

        return defaultValue;
    }
}

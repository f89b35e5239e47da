/*
 * Edits e-invoice settings that are stored as named property rows attached to an adjustment
 * record. LoadFromProperties copies the rows into _loadedItems and fills the model from them,
 * applying defaults and normalization, then syncs the eLogo endpoint URLs and the default profile
 * id. A PropertyChanged handler on the model re-runs those syncs whenever the environment,
 * document type or scenario changes. SaveAsync first checks that the ranked source choices have no
 * duplicates. It then turns every model field back into a row that reuses the loaded row's Id,
 * deletes loaded rows with obsolete names and upserts the rest. Because of _loadedItems,
 * LoadFromProperties must run before SaveAsync for saved rows to carry their existing Ids;
 * otherwise every row goes out with Guid.Empty.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Wpf.ViewModels;

/// <summary>
/// Represents the e-invoice options view model.
/// </summary>
public class EInvoiceOptionsViewModel : SimpleViewModel<EInvoiceOptionsModel>, IOptionsViewModel
{
    /// <summary>
    /// Rows from the last LoadFromProperties, keyed by property name with ordinal, case-sensitive
    /// matching. MakeItem and the Read helpers look names up here, and SaveAsync removes entries
    /// once their obsolete rows are deleted.
    /// </summary>
    private readonly Dictionary<string, GenericPropertyItem> _loadedItems = new Dictionary<string, GenericPropertyItem>(StringComparer.Ordinal);
    /// <summary>
    /// Resolved from the host on each access under the key shown; only SaveAsync uses it, for
    /// deletes and the upsert.
    /// </summary>
    private IGenericPropertyService adjustmentPropertyService => HostManager.GetRequiredService<IGenericPropertyService>("EfAdjustmentPropertyRepository");

    /// <summary>
    /// Gets the show document number definitions command.
    /// </summary>
    public DevExpress.Mvvm.IAsyncCommand ShowDocumentNumberDefinitionsCommand { get; }

    /// <summary>
    /// Gets the provider options.
    /// </summary>
    public IReadOnlyList<string> ProviderOptions { get; } = ["eLogo"];

    /// <summary>
    /// Gets the e-log environment options.
    /// </summary>
    public IReadOnlyList<string> ELogoEnvironments { get; } = ELogoEnvironmentManager.All;

    /// <summary>
    /// Gets the e-invoice item name source options.
    /// </summary>
    public List<CodeDisplayName<string>> EInvoiceItemNameSourceOptions => this.BuildNullableSourceOptions("EInvoiceItemNameSources");

    /// <summary>
    /// Gets the e-invoice item description source options.
    /// </summary>
    public List<CodeDisplayName<string>> EInvoiceItemDescriptionSourceOptions => this.BuildNullableSourceOptions("EInvoiceItemDescriptionSources");

    /// <summary>
    /// Gets the e-invoice item code source options.
    /// </summary>
    public List<CodeDisplayName<string>> EInvoiceItemCodeSourceOptions => this.BuildNullableSourceOptions("EInvoiceItemCodeSources");

    /// <summary>
    /// Initializes a new instance of the <see cref="EInvoiceOptionsViewModel"/> class.
    /// </summary>
    public EInvoiceOptionsViewModel()
    {
        this.ShowDocumentNumberDefinitionsCommand = new DevExpress.Mvvm.AsyncCommand(this.OnShowDocumentNumberDefinitionsAsync);

        this.Model = new EInvoiceOptionsModel();
        // Keeps derived values in step with user edits. Changing the environment forces both
        // endpoint URLs to that environment's defaults, and changing the document type or scenario
        // recomputes the default profile id.
        this.Model.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(EInvoiceOptionsModel.EInvoice_ELogoEnvironment))
            {
                this.SyncELogoEndpointUrls(force: true);
                // A change of environment needs no profile-id sync, so the handler stops here.
                return;
            }

            if (e.PropertyName == nameof(EInvoiceOptionsModel.EInvoice_DefaultDocumentType) ||
                e.PropertyName == nameof(EInvoiceOptionsModel.EInvoice_DefaultScenario))
            {
                this.SyncDefaultProfileId();
            }
        };
        this.TitleResourceKey = "EInvoiceOptions";
        this.SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.MediumLarge,
            Width = 760,
            Height = 620,
        };
    }

    private Task OnShowDocumentNumberDefinitionsAsync()
    {
        return AppCommands.ShowListView("ListOfEInvoiceDocumentNumberDefinition", null);
    }

    /// <summary>
    /// Loads the from properties.
    /// </summary>
    /// <param name="properties">The properties.</param>
    public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
    {
        this._loadedItems.Clear();
        foreach (var pair in properties)
        {
            this._loadedItems[pair.Key] = pair.Value;
        }

        // ReadString treats a missing, null or whitespace value as absent and returns the default
        // instead, so a non-null default makes the ! operator hold.
        this.Model.EInvoice_Provider = this.ReadString("EInvoice_Provider", "eLogo")!;
        this.Model.EInvoice_ELogoEnvironment = ELogoEnvironmentManager.Normalize(this.ReadString("EInvoice_ELogoEnvironment", ELogoEnvironmentManager.Default)!);
        // The URLs are read after the environment is set because setting the environment can fire
        // the handler that forces both URLs to the environment defaults. Reading them afterwards
        // puts any stored values back.
        this.Model.EInvoice_ELogoServiceUrl = this.ReadString("EInvoice_ELogoServiceUrl", ELogoEnvironmentManager.GetServiceUrl(this.Model.EInvoice_ELogoEnvironment))!;
        this.Model.EInvoice_ELogoWsdlUrl = this.ReadString("EInvoice_ELogoWsdlUrl", ELogoEnvironmentManager.GetWsdlUrl(this.Model.EInvoice_ELogoEnvironment))!;
        // With force false, a stored URL is kept unless it is blank or the Is-known check returns
        // true for it; in those cases it is replaced by the current environment's URL.
        this.SyncELogoEndpointUrls(force: false);
        this.Model.EInvoice_ELogoUserName = this.ReadString("EInvoice_ELogoUserName");
        this.Model.EInvoice_ELogoPassword = this.ReadString("EInvoice_ELogoPassword");
        this.Model.EInvoice_ELogoAppName = this.ReadString("EInvoice_ELogoAppName");
        this.Model.EInvoice_ELogoAppVersion = this.ReadString("EInvoice_ELogoAppVersion");
        this.Model.EInvoice_ELogoSource = this.ReadString("EInvoice_ELogoSource");
        this.Model.EInvoice_DefaultDocumentType = this.ReadString("EInvoice_DefaultDocumentType", EInvoiceDocumentTypeManager.Default)!;
        // Unlike ReadString, the default applies only when the row is missing entirely. A row that
        // is present with a blank value is passed to NormalizeOptional instead of being replaced,
        // so a cleared first choice is not overwritten by the default.
        this.Model.EInvoice_ItemNameSource = this.ReadPreferenceSource("EInvoice_ItemNameSource", EInvoiceItemNameSourceManager.NormalizeOptional, EInvoiceItemNameSourceManager.Default);
        this.Model.EInvoice_ItemNameSource2 = this.ReadPreferenceSource("EInvoice_ItemNameSource2", EInvoiceItemNameSourceManager.NormalizeOptional);
        this.Model.EInvoice_ItemNameSource3 = this.ReadPreferenceSource("EInvoice_ItemNameSource3", EInvoiceItemNameSourceManager.NormalizeOptional);
        this.Model.EInvoice_ItemDescriptionSource = this.ReadPreferenceSource("EInvoice_ItemDescriptionSource", EInvoiceItemDescriptionSourceManager.NormalizeOptional, EInvoiceItemDescriptionSourceManager.Default);
        this.Model.EInvoice_ItemDescriptionSource2 = this.ReadPreferenceSource("EInvoice_ItemDescriptionSource2", EInvoiceItemDescriptionSourceManager.NormalizeOptional);
        this.Model.EInvoice_ItemDescriptionSource3 = this.ReadPreferenceSource("EInvoice_ItemDescriptionSource3", EInvoiceItemDescriptionSourceManager.NormalizeOptional);
        this.Model.EInvoice_ItemCodeSource = this.ReadPreferenceSource("EInvoice_ItemCodeSource", EInvoiceItemCodeSourceManager.NormalizeOptional, EInvoiceItemCodeSourceManager.Default);
        this.Model.EInvoice_ItemCodeSource2 = this.ReadPreferenceSource("EInvoice_ItemCodeSource2", EInvoiceItemCodeSourceManager.NormalizeOptional);
        this.Model.EInvoice_ItemCodeSource3 = this.ReadPreferenceSource("EInvoice_ItemCodeSource3", EInvoiceItemCodeSourceManager.NormalizeOptional);
        this.Model.EInvoice_DefaultScenario = EInvoiceScenarioManager.Normalize(this.ReadString("EInvoice_DefaultScenario", EInvoiceScenarioManager.Default));
        // The profile id is derived rather than read. It is computed from the scenario and
        // document type set just above, so both must be loaded first.
        this.SyncDefaultProfileId();
        this.Model.EInvoice_UseELogoDocumentNumber = this.ReadBool("EInvoice_UseELogoDocumentNumber", false);
        // When the new key is missing, blank or unparsable, this falls back to the obsolete
        // EInvoice_UseDraftMode row, so older settings carry over. SaveAsync later deletes that
        // old row.
        this.Model.EInvoice_EnableDraftSendMode = this.ReadBool("EInvoice_EnableDraftSendMode", this.ReadBool("EInvoice_UseDraftMode", false));
        this.Model.EInvoice_EnableDirectSendMode = this.ReadBool("EInvoice_EnableDirectSendMode", true);
        this.Model.EInvoice_XsltUuid = this.ReadString("EInvoice_XsltUuid");
        this.Model.EInvoice_MobilePdfApiKey = this.ReadString("EInvoice_MobilePdfApiKey");
        this.Model.EInvoice_EnableAutoStatusCheck = this.ReadBool("EInvoice_EnableAutoStatusCheck", false);
    }

    /// <summary>
    /// Saves the service.
    /// </summary>
    /// <param name="adjustmentId">The adjustment id.</param>
    public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
    {
        // Stops the save before any delete or write when a source group repeats a value.
        // ValidatePreferenceGroup has already shown the warning, so the failure carries no
        // message.
        if (!ValidatePreferenceSources())
        {
            return ServiceResponseBuilder.Failure<List<GenericPropertyItem>>(null, null, null);
        }

        // Booleans are written as "1" or "0", which ReadBool reads back through its integer
        // branch. MakeItem gives each row the Id of the loaded row with the same name.
        var items = new List<GenericPropertyItem>
        {
            this.MakeItem(adjustmentId, "EInvoice_Provider", this.Model.EInvoice_Provider),
            this.MakeItem(adjustmentId, "EInvoice_ELogoEnvironment", this.Model.EInvoice_ELogoEnvironment),
            this.MakeItem(adjustmentId, "EInvoice_ELogoServiceUrl", this.Model.EInvoice_ELogoServiceUrl),
            this.MakeItem(adjustmentId, "EInvoice_ELogoWsdlUrl", this.Model.EInvoice_ELogoWsdlUrl),
            this.MakeItem(adjustmentId, "EInvoice_ELogoUserName", this.Model.EInvoice_ELogoUserName),
            this.MakeItem(adjustmentId, "EInvoice_ELogoPassword", this.Model.EInvoice_ELogoPassword),
            this.MakeItem(adjustmentId, "EInvoice_ELogoAppName", this.Model.EInvoice_ELogoAppName),
            this.MakeItem(adjustmentId, "EInvoice_ELogoAppVersion", this.Model.EInvoice_ELogoAppVersion),
            this.MakeItem(adjustmentId, "EInvoice_ELogoSource", this.Model.EInvoice_ELogoSource),
            this.MakeItem(adjustmentId, "EInvoice_DefaultDocumentType", this.Model.EInvoice_DefaultDocumentType),
            this.MakeItem(adjustmentId, "EInvoice_ItemNameSource", this.Model.EInvoice_ItemNameSource),
            this.MakeItem(adjustmentId, "EInvoice_ItemNameSource2", this.Model.EInvoice_ItemNameSource2),
            this.MakeItem(adjustmentId, "EInvoice_ItemNameSource3", this.Model.EInvoice_ItemNameSource3),
            this.MakeItem(adjustmentId, "EInvoice_ItemDescriptionSource", this.Model.EInvoice_ItemDescriptionSource),
            this.MakeItem(adjustmentId, "EInvoice_ItemDescriptionSource2", this.Model.EInvoice_ItemDescriptionSource2),
            this.MakeItem(adjustmentId, "EInvoice_ItemDescriptionSource3", this.Model.EInvoice_ItemDescriptionSource3),
            this.MakeItem(adjustmentId, "EInvoice_ItemCodeSource", this.Model.EInvoice_ItemCodeSource),
            this.MakeItem(adjustmentId, "EInvoice_ItemCodeSource2", this.Model.EInvoice_ItemCodeSource2),
            this.MakeItem(adjustmentId, "EInvoice_ItemCodeSource3", this.Model.EInvoice_ItemCodeSource3),
            this.MakeItem(adjustmentId, "EInvoice_DefaultScenario", this.Model.EInvoice_DefaultScenario),
            this.MakeItem(adjustmentId, "EInvoice_DefaultProfileId", this.Model.EInvoice_DefaultProfileId),
            this.MakeItem(adjustmentId, "EInvoice_UseELogoDocumentNumber", this.Model.EInvoice_UseELogoDocumentNumber ? "1" : "0"),
            this.MakeItem(adjustmentId, "EInvoice_EnableDraftSendMode", this.Model.EInvoice_EnableDraftSendMode ? "1" : "0"),
            this.MakeItem(adjustmentId, "EInvoice_EnableDirectSendMode", this.Model.EInvoice_EnableDirectSendMode ? "1" : "0"),
            this.MakeItem(adjustmentId, "EInvoice_XsltUuid", this.Model.EInvoice_XsltUuid),
            this.MakeItem(adjustmentId, "EInvoice_MobilePdfApiKey", this.Model.EInvoice_MobilePdfApiKey),
            this.MakeItem(adjustmentId, "EInvoice_EnableAutoStatusCheck", this.Model.EInvoice_EnableAutoStatusCheck ? "1" : "0")
        };

        // Only obsolete rows that were loaded with a non-empty Id are deleted, one at a time and
        // before the upsert. The first failed delete ends the save with nothing upserted, while
        // any deletes already done remain.
        foreach (var propertyName in ObsoletePropertyNames)
        {
            if (this._loadedItems.TryGetValue(propertyName, out var obsolete) &&
                obsolete?.Id != Guid.Empty)
            {
                var deleteResult = await this.adjustmentPropertyService.DeleteItemAsync(obsolete);
                if (!deleteResult.IsSuccess)
                {
                    return ServiceResponseBuilder.Failure<List<GenericPropertyItem>>(null, null, null);
                }

                // Dropping the entry stops a later SaveAsync on this instance from deleting the
                // same row again.
                this._loadedItems.Remove(propertyName);
            }
        }

        // The upsert result is returned to the caller unchanged.
        return await this.adjustmentPropertyService.UpsertItemsAsync(items);
    }

    /// <summary>
    /// The Id comes from the loaded row of the same name, or is Guid.Empty when none was loaded.
    /// MasterId ties every row to the given adjustment.
    /// </summary>
    private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
    {
        this._loadedItems.TryGetValue(name, out GenericPropertyItem? loaded);
        return new GenericPropertyItem
        {
            Id = loaded?.Id ?? Guid.Empty,
            MasterId = adjustmentId,
            Name = name,
            Value = value
        };
    }

    /// <summary>
    /// Checks the name, description and code groups in that order and stops at the first failure,
    /// so at most one warning is shown.
    /// </summary>
    private bool ValidatePreferenceSources()
    {
        return this.ValidatePreferenceGroup(this.L["EInvoice_ItemNameSource"], this.Model.EInvoice_ItemNameSource, this.Model.EInvoice_ItemNameSource2, this.Model.EInvoice_ItemNameSource3) &&
               this.ValidatePreferenceGroup(this.L["EInvoice_ItemDescriptionSource"], this.Model.EInvoice_ItemDescriptionSource, this.Model.EInvoice_ItemDescriptionSource2, this.Model.EInvoice_ItemDescriptionSource3) &&
               this.ValidatePreferenceGroup(this.L["EInvoice_ItemCodeSource"], this.Model.EInvoice_ItemCodeSource, this.Model.EInvoice_ItemCodeSource2, this.Model.EInvoice_ItemCodeSource3);
    }

    /// <summary>
    /// Blank entries are skipped, so several empty slots are allowed; any non-blank value seen
    /// twice fails. For example, ("A", "", "A") warns and returns false, while ("A", "", "")
    /// passes.
    /// </summary>
    private bool ValidatePreferenceGroup(string fieldLabel, params string?[] values)
    {
        HashSet<string> selectedValues = new HashSet<string>(StringComparer.Ordinal);
        foreach (var value in values)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                continue;
            }

            if (!selectedValues.Add(value))
            {
                // The localized label of the failing group is formatted into the localized warning
                // text.
                this.OnNotify(string.Format(this.L["EInvoice_PreferenceDuplicateValueNotAllowed"], fieldLabel), MessageTypes.Warning);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Builds a new list on every getter call: a leading entry with an empty code, so a slot can be
    /// left unset, then the cached options for the key. If the cache entry is absent or is not a
    /// sequence of CodeDisplayName&lt;string&gt;, only the leading entry is returned.
    /// </summary>
    private List<CodeDisplayName<string>> BuildNullableSourceOptions(string cacheKey)
    {
        IEnumerable<CodeDisplayName<string>>? source = this.VariablesCache[cacheKey] as IEnumerable<CodeDisplayName<string>>;
        List<CodeDisplayName<string>> options = new List<CodeDisplayName<string>>
        {
            new CodeDisplayName<string>(string.Empty, "(Boş)", true)
        };

        if (source != null)
        {
            options.AddRange(source);
        }

        return options;
    }

    /// <summary>
    /// Called on load and whenever the document type or scenario changes. Its result is the value
    /// SaveAsync writes as EInvoice_DefaultProfileId.
    /// </summary>
    private void SyncDefaultProfileId()
    {
        this.Model.EInvoice_DefaultProfileId = EInvoiceScenarioManager.ResolveDefaultProfileId(
            this.Model.EInvoice_DefaultScenario,
            this.Model.EInvoice_DefaultDocumentType);
    }

    /// <summary>
    /// Normalizes the environment first so both URL lookups use the canonical name. With force
    /// true, as after a user change, both URLs are always replaced; with force false, as on load,
    /// unknown non-blank URLs are kept.
    /// </summary>
    private void SyncELogoEndpointUrls(bool force = false)
    {
        this.Model.EInvoice_ELogoEnvironment = ELogoEnvironmentManager.Normalize(this.Model.EInvoice_ELogoEnvironment);
        this.Model.EInvoice_ELogoServiceUrl = this.ResolveEndpointUrl(
            this.Model.EInvoice_ELogoServiceUrl,
            ELogoEnvironmentManager.GetServiceUrl(this.Model.EInvoice_ELogoEnvironment),
            ELogoEnvironmentManager.IsKnownServiceUrl,
            force);
        this.Model.EInvoice_ELogoWsdlUrl = this.ResolveEndpointUrl(
            this.Model.EInvoice_ELogoWsdlUrl,
            ELogoEnvironmentManager.GetWsdlUrl(this.Model.EInvoice_ELogoEnvironment),
            ELogoEnvironmentManager.IsKnownWsdlUrl,
            force);
    }

    /// <summary>
    /// Returns targetValue when forced, when the current value is blank, or when isKnownUrl accepts
    /// it, so only an unrecognized non-blank URL survives. For example, with force false and a URL
    /// the check rejects, that URL is returned unchanged.
    /// </summary>
    private string ResolveEndpointUrl(string? currentValue, string targetValue, Func<string, bool> isKnownUrl, bool force)
    {
        if (force || string.IsNullOrWhiteSpace(currentValue) || isKnownUrl(currentValue))
        {
            return targetValue;
        }

        return currentValue;
    }

    private string? ReadString(string name, string? defaultValue = null)
    {
        this._loadedItems.TryGetValue(name, out GenericPropertyItem? item);
        if (!string.IsNullOrWhiteSpace(item?.Value))
        {
            return item.Value;
        }

        return defaultValue;
    }

    private string? ReadPreferenceSource(string name, Func<string?, string?> normalize, string? defaultValue = null)
    {
        if (!this._loadedItems.TryGetValue(name, out GenericPropertyItem? item))
        {
            return defaultValue;
        }

        return normalize(item?.Value);
    }

    /// <summary>
    /// Tries bool.TryParse first, so "true" and "false" in any case work, then integers, where any
    /// non-zero value is true. So "1" gives true, "0" gives false, and "yes" or a blank value gives
    /// the default.
    /// </summary>
    private bool ReadBool(string name, bool defaultValue = false)
    {
        string? raw = this.ReadString(name);
        if (string.IsNullOrWhiteSpace(raw))
        {
            return defaultValue;
        }

        if (bool.TryParse(raw, out bool parsed))
        {
            return parsed;
        }

        if (int.TryParse(raw, out int numeric))
        {
            return numeric != 0;
        }

        return defaultValue;
    }

    /// <summary>
    /// SaveAsync deletes rows with these names if they were loaded, and never writes any of them.
    /// </summary>
    private static readonly string[] ObsoletePropertyNames =
    [
        "EInvoice_ELogoSenderName",
        "EInvoice_ELogoSenderVknTckn",
        "EInvoice_ELogoSenderAlias",
        "EInvoice_ELogoSenderAddress",
        "EInvoice_ELogoSenderTaxOffice",
        "EInvoice_ELogoSenderEmailAddress",
        "EInvoice_ELogoSenderWebAddress",
        "EInvoice_ELogoSenderPhoneNumber",
        "EInvoice_UseDraftMode"
    ];
}

/*
 * Edits a list of payment gateway entries and mirrors whichever one is flagged default into a set
 * of standalone "default" fields for binding. Each list item's PropertyChanged is routed to one
 * handler. That handler rebuilds the item's settings when its provider changes, re-syncs the
 * default fields, and keeps the IsDefault flag exclusive. Settings are rebuilt from the provider
 * manager's definitions, reusing values parsed from a JSON string-to-string map. The
 * _isUpdatingDefaultSelection flag stops the flag-rewriting loop from re-entering itself through
 * those change events. Load replaces the whole list, and SerializeSettingsJson produces the
 * default entry's settings as JSON.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Text.Json;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.PaymentGateway.Abstractions;
using Obmerio.PaymentGateway.Models;
using Obmerio.PaymentGateway.Services;
using Obmerio.PaymentGateway.Wpf.Models;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.PaymentGateway.Wpf.ViewModels;

public sealed class PspSettingsEditorViewModel : SimpleViewModel<PspSettingsEditorModel>
{
    private readonly IPaymentGatewayProviderManager _providerManager;
    private bool _defaultPaymentGatewayEnabled;
    private string? _defaultPaymentGatewayProvider;
    private string? _defaultPaymentGatewaySettingsJson;
    private PaymentGatewayListItem? _selectedPaymentGateway;
    private PaymentGatewayListItem? _defaultPaymentGateway;
    /// <summary>
    /// True only while SetDefaultPaymentGateway runs. It makes nested calls to that method return,
    /// and makes the default-field setters skip pushing values into the item.
    /// </summary>
    private bool _isUpdatingDefaultSelection;

    public PspSettingsEditorViewModel() : this(new PaymentGatewayProviderManager())
    {
    }

    public PspSettingsEditorViewModel(IPaymentGatewayProviderManager providerManager)
    {
        Model = new PspSettingsEditorModel();
        TitleResourceKey = "PspSettings";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Width = 800,
            Height = 600
        };

        // The supported provider list is read once here and never refreshed.
        _providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));

        SupportedPaymentGatewayProviders = _providerManager.GetSupportedProviders();
        DefaultPaymentGatewaySettings = new ObservableCollection<PaymentGatewaySettingItem>();
        PaymentGateways = new ObservableCollection<PaymentGatewayListItem>();
    }

    public PaymentGatewayListItem? DefaultPaymentGateway
    {
        get => _defaultPaymentGateway;
        set
        {
            if (!SetProperty(ref _defaultPaymentGateway, value))
            {
                return;
            }

            // Clearing to null only stores null, and any item still flagged IsDefault keeps its
            // flag.
            if (value is null)
            {
                return;
            }

            // SetDefaultPaymentGateway assigns the backing field itself and raises the change a
            // second time.
            SetDefaultPaymentGateway(value);
        }
    }

    public bool DefaultPaymentGatewayEnabled
    {
        get => _defaultPaymentGatewayEnabled;
        set
        {
            if (!SetProperty(ref _defaultPaymentGatewayEnabled, value))
            {
                return;
            }

            if (_isUpdatingDefaultSelection)
            {
                return;
            }

            if (_defaultPaymentGateway is not null)
            {
                // Changing Enabled on the default item fires its handler, which syncs the default
                // fields back from the item.
                _defaultPaymentGateway.Enabled = value;
            }
        }
    }

    public string? DefaultPaymentGatewayProvider
    {
        get => _defaultPaymentGatewayProvider;
        set
        {
            // The normalized name is what gets stored and compared, so a value that normalizes to
            // the current name raises no change.
            var normalized = _providerManager.NormalizeProviderName(value);
            if (!SetProperty(ref _defaultPaymentGatewayProvider, normalized))
            {
                return;
            }

            if (_isUpdatingDefaultSelection)
            {
                return;
            }

            if (_defaultPaymentGateway is not null)
            {
                // The item's Provider change event rebuilds that item's settings and re-syncs the
                // default fields through the handler.
                _defaultPaymentGateway.Provider = normalized;
                return;
            }

            // Without a default item, only the standalone default settings collection is rebuilt
            // for the new provider.
            RefreshDefaultPaymentGatewaySettings();
        }
    }

    public IReadOnlyList<string> SupportedPaymentGatewayProviders { get; }

    public ObservableCollection<PaymentGatewaySettingItem> DefaultPaymentGatewaySettings { get; }

    public ObservableCollection<PaymentGatewayListItem> PaymentGateways { get; }

    public PaymentGatewayListItem? SelectedPaymentGateway
    {
        get => _selectedPaymentGateway;
        set
        {
            if (!SetProperty(ref _selectedPaymentGateway, value))
            {
                return;
            }

            OnPropertyChanged(nameof(HasSelectedPaymentGateway));
        }
    }

    public bool HasSelectedPaymentGateway => SelectedPaymentGateway is not null;

    public void Load(bool enabled, string? provider, string? settingsJson)
    {
        // Handlers are detached before Clear so discarded items no longer call back into this view
        // model.
        foreach (var paymentGateway in PaymentGateways)
        {
            paymentGateway.PropertyChanged -= PaymentGatewayItemOnPropertyChanged;
        }

        PaymentGateways.Clear();
        SelectedPaymentGateway = null;

        // The new item is flagged IsDefault before it is attached, so no change event fires for
        // that flag.
        var primaryPaymentGateway = new PaymentGatewayListItem
        {
            Name = "PaymentGateway 1",
            Description = string.Empty,
            Enabled = enabled,
            Provider = _providerManager.NormalizeProviderName(provider),
            SettingsJson = settingsJson,
            IsDefault = true
        };
        AttachPaymentGatewayItem(primaryPaymentGateway);

        PaymentGateways.Add(primaryPaymentGateway);
        SelectedPaymentGateway = primaryPaymentGateway;

        // Settings are built before SetDefaultPaymentGateway so that the sync copies the filled
        // collection rather than an empty one.
        RefreshPaymentGatewaySettings(primaryPaymentGateway);

        SetDefaultPaymentGateway(primaryPaymentGateway);
    }

    public string SerializeSettingsJson()
    {
        var defaultPaymentGateway = PaymentGateways.FirstOrDefault(x => x.IsDefault);
        if (defaultPaymentGateway is null)
        {
            // With no flagged item, the standalone collection is serialized as it stands.
            return SerializeSettingValues(DefaultPaymentGatewaySettings);
        }

        // The sync refreshes the default fields from the item before its settings are written out.
        SyncDefaultFieldsFromItem(defaultPaymentGateway);
        return SerializeSettingValues(defaultPaymentGateway.Settings);
    }

    public PaymentGatewayListItem AddPaymentGateway()
    {
        var item = new PaymentGatewayListItem
        {
            Name = $"PaymentGateway {PaymentGateways.Count + 1}",
            Description = string.Empty,
            Enabled = true,
            Provider = SupportedPaymentGatewayProviders.FirstOrDefault(),
            IsDefault = PaymentGateways.Count == 0
        };
        AttachPaymentGatewayItem(item);

        PaymentGateways.Add(item);

        SelectedPaymentGateway = item;
        RefreshPaymentGatewaySettings(item);

        if (item.IsDefault)
        {
            SetDefaultPaymentGateway(item);
        }

        return item;
    }

    public void RemoveSelectedPaymentGateway()
    {
        var current = SelectedPaymentGateway;
        if (current is null)
        {
            return;
        }

        // The handler is detached first so that removing the item triggers no further syncing.
        current.PropertyChanged -= PaymentGatewayItemOnPropertyChanged;

        var index = PaymentGateways.IndexOf(current);
        PaymentGateways.Remove(current);

        if (PaymentGateways.Count == 0)
        {
            SelectedPaymentGateway = null;
            // The default-field setters see a null default item here, so none of them writes into
            // an item.
            DefaultPaymentGateway = null;
            DefaultPaymentGatewayEnabled = false;
            DefaultPaymentGatewayProvider = null;
            // Clearing comes after the provider reset, because that reset may rebuild this
            // collection when the name changes.
            DefaultPaymentGatewaySettings.Clear();

            return;
        }

        // This clamps the selection to the new last item. For example, removing index 2 of 3
        // leaves 2 items, so index 1 is selected.
        if (index >= PaymentGateways.Count)
        {
            index = PaymentGateways.Count - 1;
        }

        SelectedPaymentGateway = PaymentGateways[index];
        // If the removed item was the default, no item is flagged, and index 0 becomes the
        // default.
        EnsureDefaultPaymentGatewaySelection();
    }

    private void RefreshDefaultPaymentGatewaySettings()
    {
        // Current values are captured into JSON first, so a provider switch keeps values whose
        // keys the new provider also defines.
        if (DefaultPaymentGatewaySettings.Count > 0)
        {
            _defaultPaymentGatewaySettingsJson = SerializeSettingValues(DefaultPaymentGatewaySettings);
        }

        var values = ParseSettings(_defaultPaymentGatewaySettingsJson);
        DefaultPaymentGatewaySettings.Clear();

        foreach (var definition in _providerManager.GetSettingDefinitions(_defaultPaymentGatewayProvider))
        {
            values.TryGetValue(definition.Key, out var value);
            // The value is chosen from the stored JSON, then the definition default, then an empty
            // string.
            var resolvedValue = value ?? definition.DefaultValue ?? string.Empty;
            DefaultPaymentGatewaySettings.Add(new PaymentGatewaySettingItem(definition.Key, definition.DisplayName, definition.DataType, resolvedValue));
        }

        // A change is raised for the collection property even though its reference stays the same.
        OnPropertyChanged(nameof(DefaultPaymentGatewaySettings));
    }

    private void AttachPaymentGatewayItem(PaymentGatewayListItem item)
    {
        item.PropertyChanged += PaymentGatewayItemOnPropertyChanged;
    }

    private void PaymentGatewayItemOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is not PaymentGatewayListItem paymentGateway)
        {
            return;
        }

        // Changes to Name, Description or SettingsJson fall through every check and are ignored.
        if (e.PropertyName == nameof(PaymentGatewayListItem.Provider))
        {
            RefreshPaymentGatewaySettings(paymentGateway);
            if (paymentGateway.IsDefault)
            {
                SyncDefaultFieldsFromItem(paymentGateway);
            }
        }

        if (e.PropertyName == nameof(PaymentGatewayListItem.Enabled) && paymentGateway.IsDefault)
        {
            SyncDefaultFieldsFromItem(paymentGateway);
        }

        // Only IsDefault changes go past this point.
        if (e.PropertyName != nameof(PaymentGatewayListItem.IsDefault))
        {
            return;
        }

        if (paymentGateway.IsDefault)
        {
            SetDefaultPaymentGateway(paymentGateway);
        }
        else
        {
            // When an item is unflagged, the first flagged item is chosen, or index 0 if none is
            // flagged. If index 0 itself was unflagged, it is flagged again.
            EnsureDefaultPaymentGatewaySelection();
        }
    }

    private void EnsureDefaultPaymentGatewaySelection()
    {
        if (PaymentGateways.Count == 0)
        {
            return;
        }

        // A default is picked only from items in the list.
        var defaultPaymentGateway = PaymentGateways.FirstOrDefault(x => x.IsDefault) ?? PaymentGateways[0];
        SetDefaultPaymentGateway(defaultPaymentGateway);
    }

    private void SetDefaultPaymentGateway(PaymentGatewayListItem item)
    {
        if (_isUpdatingDefaultSelection)
        {
            // The IsDefault writes below raise item events that route back here, and this return
            // ends that recursion.
            return;
        }

        _isUpdatingDefaultSelection = true;
        try
        {
            foreach (var paymentGateway in PaymentGateways)
            {
                // The flag is made exclusive by reference, so only the passed item keeps
                // IsDefault.
                paymentGateway.IsDefault = ReferenceEquals(paymentGateway, item);
            }

            // The field is assigned directly to bypass the property setter, and its change is
            // raised by hand.
            _defaultPaymentGateway = item;
            OnPropertyChanged(nameof(DefaultPaymentGateway));
            SyncDefaultFieldsFromItem(item);
        }
        finally
        {
            _isUpdatingDefaultSelection = false;
        }
    }

    private void SyncDefaultFieldsFromItem(PaymentGatewayListItem item)
    {
        // Backing fields are written directly so the setters do not push the values back into the
        // item or renormalize the provider.
        _defaultPaymentGatewayEnabled = item.Enabled;
        _defaultPaymentGatewayProvider = item.Provider;
        _defaultPaymentGatewaySettingsJson = SerializeSettingValues(item.Settings);

        DefaultPaymentGatewaySettings.Clear();
        foreach (var setting in item.Settings)
        {
            // New setting objects are created here, so edits in the default collection do not
            // reach the item's own settings.
            DefaultPaymentGatewaySettings.Add(new PaymentGatewaySettingItem(setting.Key, setting.DisplayName, setting.DataType, setting.Value));
        }

        OnPropertyChanged(nameof(DefaultPaymentGatewayEnabled));
        OnPropertyChanged(nameof(DefaultPaymentGatewayProvider));
        OnPropertyChanged(nameof(DefaultPaymentGatewaySettings));
    }

    private void RefreshPaymentGatewaySettings(PaymentGatewayListItem item)
    {
        if (item.Settings.Count > 0)
        {
            // This writes through the item's SettingsJson setter, and the handler ignores that
            // property name.
            item.SettingsJson = SerializeSettingValues(item.Settings);
        }

        // Keys the new provider does not define are dropped from Settings.
        var values = ParseSettings(item.SettingsJson);
        item.Settings.Clear();

        foreach (var definition in _providerManager.GetSettingDefinitions(item.Provider))
        {
            // This lookup is case-sensitive, because the parsed dictionary uses the default
            // comparer.
            values.TryGetValue(definition.Key, out var value);
            var resolvedValue = value ?? definition.DefaultValue ?? string.Empty;
            item.Settings.Add(new PaymentGatewaySettingItem(definition.Key, definition.DisplayName, definition.DataType, resolvedValue));
        }
    }

    private static Dictionary<string, string> ParseSettings(string? settingsJson)
    {
        // Null, empty or whitespace-only input yields an empty map.
        if (string.IsNullOrWhiteSpace(settingsJson))
        {
            return new Dictionary<string, string>();
        }

        try
        {
            // The JSON literal null deserializes to null. A non-string value such as {"a":1}
            // throws, and the catch returns an empty map.
            var values = JsonSerializer.Deserialize<Dictionary<string, string>>(settingsJson);
            return values is null
                ? new Dictionary<string, string>()
                : new Dictionary<string, string>(values);
        }
        catch
        {
            return new Dictionary<string, string>();
        }
    }

    private static string SerializeSettingValues(IEnumerable<PaymentGatewaySettingItem> settings)
    {
        // Null values are written as empty strings. Two keys that differ only in case make
        // ToDictionary throw ArgumentException.
        return JsonSerializer.Serialize(settings.ToDictionary(x => x.Key, x => x.Value ?? string.Empty, StringComparer.OrdinalIgnoreCase));
    }

    /// <summary>
    /// A gateway entry whose property changes drive the outer view model's syncing through
    /// PropertyChanged.
    /// </summary>
    public sealed class PaymentGatewayListItem : BindableBase
    {
        private string _name = string.Empty;
        private string? _description;
        private bool _enabled;
        private string? _provider;
        private string? _settingsJson;
        private bool _isDefault;

        public PaymentGatewayListItem()
        {
            Settings = new ObservableCollection<PaymentGatewaySettingItem>();
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string? Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public bool Enabled
        {
            get => _enabled;
            set => SetProperty(ref _enabled, value);
        }

        public string? Provider
        {
            get => _provider;
            set => SetProperty(ref _provider, value);
        }

        public string? SettingsJson
        {
            get => _settingsJson;
            set => SetProperty(ref _settingsJson, value);
        }

        public bool IsDefault
        {
            get => _isDefault;
            set => SetProperty(ref _isDefault, value);
        }

        /// <summary>
        /// Contents are replaced only by the outer view model's refresh logic, which rebuilds them
        /// from the provider's definitions.
        /// </summary>
        public ObservableCollection<PaymentGatewaySettingItem> Settings { get; }
    }

    /// <summary>
    /// One setting value, described by a fixed key, display name and data type.
    /// </summary>
    public sealed class PaymentGatewaySettingItem : BindableBase
    {
        private string? _value;

        public PaymentGatewaySettingItem(string key, string displayName, PaymentGatewaySettingDataType dataType, string? value)
        {
            Key = key;
            DisplayName = displayName;
            DataType = dataType;
            _value = value;
        }

        public string Key { get; }

        public string DisplayName { get; }

        public PaymentGatewaySettingDataType DataType { get; }

        public string? Value
        {
            get => _value;
            set
            {
                if (!SetProperty(ref _value, value))
                {
                    return;
                }

                // A Value change also raises BoolValue, so controls bound to either property stay
                // in step.
                OnPropertyChanged(nameof(BoolValue));
            }
        }

        public bool BoolValue
        {
            // This reads true only when the text parses as a bool and equals true. bool.TryParse
            // ignores case and surrounding whitespace, and any other text reads as false.
            get => bool.TryParse(_value, out var parsedValue) && parsedValue;
            // This stores bool.ToString output, which is "True" or "False".
            set => Value = value.ToString();
        }
    }
}

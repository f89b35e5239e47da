/*
 * Keeps an editable list of fiscal cash register entries and builds each entry's settings list
 * from the device manager's definition of its brand and model. An entry is subscribed to when it
 * is added and unsubscribed when it is removed. While it is subscribed, a Brand or Model change on
 * it runs RefreshSettings. When the model is switched, user-entered values are kept only for keys
 * that the new definition also has.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Obmerio.Core.ViewModels;
using Obmerio.FiscalCashRegister.Abstractions;
using Obmerio.FiscalCashRegister.Models;
using Obmerio.FiscalCashRegister.Services;
using Obmerio.FiscalCashRegister.Wpf.Models;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.FiscalCashRegister.Wpf.ViewModels;

/// <summary>
/// Edits the list of fiscal cash registers; each register's settings are rebuilt from the
/// definition of its brand and model, keeping the values of keys the new model also defines.
/// </summary>
public sealed class FcrSettingsEditorViewModel : SimpleViewModel<FcrSettingsEditorModel>
{
    private readonly IFcrSupportedDeviceManager _deviceManager;
    private FiscalCashRegisterListItem? _selectedFiscalCashRegister;

    /// <summary>
    /// Uses a new FcrSupportedDeviceManager when no manager is passed in.
    /// </summary>
    public FcrSettingsEditorViewModel() : this(new FcrSupportedDeviceManager())
    {
    }

    public FcrSettingsEditorViewModel(IFcrSupportedDeviceManager deviceManager)
    {
        Model = new FcrSettingsEditorModel();
        TitleResourceKey = "FcrSettings";
        _deviceManager = deviceManager ?? throw new ArgumentNullException(nameof(deviceManager));
        // Read once here, so models that the manager reports later do not appear in this list.
        SupportedModels = _deviceManager.GetSupportedModels();
    }

    public IReadOnlyCollection<FcrDeviceModelDefinition> SupportedModels { get; }

    public ObservableCollection<FiscalCashRegisterListItem> FiscalCashRegisters { get; } = new();

    public FiscalCashRegisterListItem? SelectedFiscalCashRegister
    {
        get => _selectedFiscalCashRegister;
        set => SetProperty(ref _selectedFiscalCashRegister, value);
    }

    public FiscalCashRegisterListItem AddFiscalCashRegister()
    {
        // A new register starts on the most popular model.
        var first = SupportedModels.FirstOrDefault();
        var item = new FiscalCashRegisterListItem
        {
            Name = $"FiscalCashRegister {FiscalCashRegisters.Count + 1}",
            Brand = first?.Brand,
            Model = first?.Model
        };
        // Called directly because the initializer above sets Brand and Model before the handler is
        // attached, so no change event fires for them. Settings is still empty at this point, so
        // every setting gets its default value.
        RefreshSettings(item);
        item.PropertyChanged += ItemOnPropertyChanged;
        FiscalCashRegisters.Add(item);
        SelectedFiscalCashRegister = item;
        return item;
    }

    public void RemoveSelectedFiscalCashRegister()
    {
        if (SelectedFiscalCashRegister is not { } current)
            return;

        current.PropertyChanged -= ItemOnPropertyChanged;
        // The index is taken before removal. Removing B from [A, B, C] selects C at index 1.
        // Removing C from [A, B, C] gives Min(2, 1) = 1, which selects B.
        var index = FiscalCashRegisters.IndexOf(current);
        FiscalCashRegisters.Remove(current);
        // Selection moves to the item that took the removed one's place, or to the new last item.
        SelectedFiscalCashRegister = FiscalCashRegisters.Count == 0 ? null : FiscalCashRegisters[Math.Min(index, FiscalCashRegisters.Count - 1)];
    }

    private void ItemOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes to Name, or to any other property, leave the settings alone.
        if (sender is FiscalCashRegisterListItem item && e.PropertyName is nameof(FiscalCashRegisterListItem.Brand) or nameof(FiscalCashRegisterListItem.Model))
            RefreshSettings(item);
    }

    private void RefreshSettings(FiscalCashRegisterListItem item)
    {
        // Takes a snapshot of the current values, matched case-insensitively, before Clear. For an
        // unknown brand or model the method returns here with Settings left empty.
        var values = item.Settings.ToDictionary(x => x.Key, x => x.Value, StringComparer.OrdinalIgnoreCase);
        item.Settings.Clear();
        if (!_deviceManager.TryGetModel(item.Brand!, item.Model!, out var definition) || definition is null)
            return;

        foreach (var setting in definition.Settings)
        {
            values.TryGetValue(setting.Key, out var value);
            // The carried value wins, then the definition's default, then empty text. Moving from
            // a model with Port = COM3 to one that defines port and BaudRate (default 9600) gives
            // port = COM3 and BaudRate = 9600. Keys that the new model lacks are dropped.
            item.Settings.Add(new FcrSettingItem(setting.Key, setting.DisplayName, setting.DataType, value ?? setting.DefaultValue ?? string.Empty));
        }
    }

    public sealed class FiscalCashRegisterListItem : BindableBase
    {
        private string _name = string.Empty;
        private string? _brand;
        private string? _model;

        public string Name { get => _name; set => SetProperty(ref _name, value); }

        public string? Brand { get => _brand; set => SetProperty(ref _brand, value); }

        public string? Model { get => _model; set => SetProperty(ref _model, value); }

        /// <summary>
        /// Rebuilt from the model definition whenever Brand or Model changes.
        /// </summary>
        public ObservableCollection<FcrSettingItem> Settings { get; } = new();
    }

    public sealed class FcrSettingItem(string key, string displayName, FcrSettingDataType dataType, string? value) : BindableBase
    {
        private string? _value = value;

        public string Key { get; } = key;

        public string DisplayName { get; } = displayName;

        public FcrSettingDataType DataType { get; } = dataType;

        public string? Value { get => _value; set => SetProperty(ref _value, value); }
    }
}

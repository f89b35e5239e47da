/*
 * Edits an adjustment record together with a set of named option groups that are stored as
 * name/value properties of that adjustment. Setting a model loads its stored properties into a
 * name-keyed dictionary, adds the business name, and hands that dictionary to each option view
 * model so it can fill itself. Saving adds the adjustment first, then saves every option group and
 * the generic property list against the new id, stopping at the first failure. StartupOptions is
 * initialized only after all groups have loaded.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.AdjustmentProperties;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Dtos;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.ViewModels;

public class AddOptionsViewModel : AddViewModel<Guid, CreateAdjustmentInput, UpdateAdjustmentInput, AdjustmentDto, IAdjustmentAppService>
{
    /// <summary>
    /// Ordinal comparison makes keys case-sensitive, so "BusinessName" and "businessname" are
    /// separate entries.
    /// </summary>
    private readonly Dictionary<string, GenericPropertyItem> propertiesByName = new(StringComparer.Ordinal);

    /// <summary>
    /// Resolved from the host on every access rather than held in a field.
    /// </summary>
    private IAdjustmentPropertyAppService adjustmentPropertyService => HostManager.GetRequiredService<IAdjustmentPropertyAppService>();

    public AdjustmentPropertiesViewModel Properties { get; } = new();

    public IOptionsViewModel SmtpOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("SmtpOptions");

    public IOptionsViewModel TelegramApiOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("TelegramApiOptions");

    public IOptionsViewModel WhatsAppBusinessApiOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("WhatsAppBusinessApiOptions");

    public IOptionsViewModel TwilioWhatsAppApiOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("TwilioWhatsAppApiOptions");

    public IOptionsViewModel TopluSmsApiOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("TopluSmsApiOptions");

    public IOptionsViewModel FraudProtectionOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("FraudProtectionOptions");

    public IOptionsViewModel CommunicationOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("CommunicationOptions");

    public IOptionsViewModel ProductOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("ProductOptions");

    public IOptionsViewModel CustomerOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("CustomerOptions");

    public IOptionsViewModel InstallmentOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("InstallmentOptions");

    public IOptionsViewModel MainOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("MainOptions");

    public IOptionsViewModel StockOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("StockOptions");

    public IOptionsViewModel InvoiceOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("InvoiceOptions");

    public IOptionsViewModel EInvoiceOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("EInvoiceOptions");

    public IOptionsViewModel StartupOptions { get; } = HostManager.GetRequiredService<IOptionsViewModel>("StartupOptions");

    /// <summary>
    /// A new list is built on each access, and its order sets the order in which groups are loaded
    /// and saved.
    /// </summary>
    private IReadOnlyList<IOptionsViewModel> OptionViewModels => [MainOptions, StockOptions, SmtpOptions, TelegramApiOptions, WhatsAppBusinessApiOptions, TwilioWhatsAppApiOptions, TopluSmsApiOptions, FraudProtectionOptions, CommunicationOptions, ProductOptions, CustomerOptions, InstallmentOptions, InvoiceOptions, EInvoiceOptions, StartupOptions];

    public AddOptionsViewModel(IAdjustmentAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "OptionsTitle";
        EditTitleResourceKey = "OptionsTitle";
        DuplicateTitleResourceKey = "OptionsTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 700, Width = 760 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 700, Width = 760 };
    }

    public override async Task OnAfterSetModel(CreateAdjustmentInput model)
    {
        await base.OnAfterSetModel(model);

        // A model without an id yields Guid.Empty, which LoadProperties treats as an adjustment
        // that has nothing stored yet.
        Guid adjustmentId = Model?.Id ?? Guid.Empty;

        // If fetching fails, no option group is loaded and StartupOptions is not initialized.
        if (!await LoadProperties(adjustmentId))
            return;

        // Written after loading, so it replaces any stored property with the same name by the
        // value from the model.
        propertiesByName["BusinessName"] = new GenericPropertyItem
        {
            Name = "BusinessName",
            Value = Model?.BusinessName
        };

        foreach (var optionViewModel in OptionViewModels)
            optionViewModel.LoadFromProperties(propertiesByName);

        // Runs only after every option group has read the dictionary.
        await StartupOptions.InitializeAsync();
    }

    public async Task<bool> LoadProperties(Guid adjustmentId)
    {
        // Cleared first so entries from a previously loaded adjustment cannot carry over.
        propertiesByName.Clear();

        if (adjustmentId == Guid.Empty)
        {
            Properties.Load([]);
            return true;
        }

        // A failed fetch returns false, and the caller then skips loading the option groups.
        if (!(await adjustmentPropertyService.GetByAdjustmentIdAsync(adjustmentId)).TryGetData(out List<AdjustmentPropertyDto>? properties))
            return false;

        foreach (var property in properties!)
        {
            // Entries with a null or blank name stay out of the dictionary but are still passed to
            // Properties.Load with the full list.
            if (!string.IsNullOrWhiteSpace(property?.Name))
            {
                // If a name appears twice, the later entry overwrites the earlier one.
                propertiesByName[property.Name] = new GenericPropertyItem
                {
                    Name = property.Name,
                    Value = property.Value
                };
            }
        }

        Properties.Load(properties);
        return true;
    }

    public override async Task OnSave(string? parameter)
    {
        IsLoading = true;
        try
        {
            // The adjustment is stored first because the option groups and properties are saved
            // against its id.
            if (!(await appService.AddAsync(Model, true)).TryEnsureSuccess(out var dto)) return;

            Model!.Id = dto!.Id;
            
            // A failure here leaves the adjustment stored with only some groups saved, and the
            // model stays dirty.
            if (!await SaveOptionsAsync(dto.Id)) 
                return;
            
            if (!(await Properties.SaveAsync(dto.Id)).TryEnsureSuccess())
                return;

            // The dirty flag is cleared only after all three save steps have succeeded.
            Model.SetIsDirty(false);
            OnSaveCompleted(dto, parameter);
            dto = null!;

        }
        finally
        {
            // Runs on early returns and on exceptions too, so the busy flag is always reset.
            IsLoading = false;
        }
    }

    private async Task<bool> SaveOptionsAsync(Guid adjustmentId)
    {
        // The first group that fails stops the loop; groups saved before it stay saved.
        foreach (var optionViewModel in OptionViewModels.Where(x => x is not null))
        {
            if (!(await optionViewModel.SaveAsync(adjustmentId)).TryEnsureSuccess())
                return false;
        }

        return true;
    }
}

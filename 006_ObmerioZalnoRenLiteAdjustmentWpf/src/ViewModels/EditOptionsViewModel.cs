/*
 * Backs the options dialog for an adjustment. It combines fifteen option sections, resolved from
 * the host container by string key, with an AdjustmentPropertiesViewModel. After a model is set,
 * the adjustment's stored name/value properties are read into a dictionary, BusinessName is added
 * from the model, each section loads from that dictionary, and StartupOptions is then initialized.
 * Saving updates the adjustment, then saves each section in OptionViewModels order, then the
 * properties. It stops at the first failure and clears the dirty flag and completes only when
 * every step succeeds.
 */
#region Using declarations

using Autofac;
using Autofac.Features.AttributeFilters;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Dtos;
using Obmerio.Wpf.Abstractions;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts;

#endregion

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.ViewModels;

public class EditOptionsViewModel : EditViewModel<Guid, CreateAdjustmentInput, UpdateAdjustmentInput, AdjustmentDto, IAdjustmentAppService>
{
    /// <summary>
    /// Property values keyed by name with ordinal, case-sensitive comparison; rebuilt by
    /// LoadProperties, where a repeated name keeps the later value.
    /// </summary>
    private readonly Dictionary<string, GenericPropertyItem> propertiesByName = new(StringComparer.Ordinal);

    /// <summary>
    /// Resolved from HostManager on every access rather than stored.
    /// </summary>
    private Application.Contracts.AdjustmentProperties.IAdjustmentPropertyAppService adjustmentPropertyService => HostManager.GetRequiredService<Application.Contracts.AdjustmentProperties.IAdjustmentPropertyAppService>();

    public AdjustmentPropertiesViewModel Properties { get; }

    public IOptionsViewModel SmtpOptions { get; }
    public IOptionsViewModel TelegramApiOptions { get; }
    public IOptionsViewModel WhatsAppBusinessApiOptions { get; }
    public IOptionsViewModel TwilioWhatsAppApiOptions { get; }
    public IOptionsViewModel TopluSmsApiOptions { get; }
    public IOptionsViewModel FraudProtectionOptions { get; }
    public IOptionsViewModel CommunicationOptions { get; }
    public IOptionsViewModel ProductOptions { get; }
    public IOptionsViewModel CustomerOptions { get; }
    public IOptionsViewModel InstallmentOptions { get; }
    public IOptionsViewModel MainOptions { get; }
    public IOptionsViewModel StockOptions { get; }
    public IOptionsViewModel InvoiceOptions { get; }
    public IOptionsViewModel EInvoiceOptions { get; }
    public IOptionsViewModel StartupOptions { get; }

    /// <summary>
    /// One fixed order used both to load sections from properties and to save them; a new list is
    /// built on each access.
    /// </summary>
    private IReadOnlyList<IOptionsViewModel> OptionViewModels
        => [
            MainOptions,
            StockOptions,
            SmtpOptions,
            TelegramApiOptions,
            WhatsAppBusinessApiOptions,
            TwilioWhatsAppApiOptions,
            TopluSmsApiOptions,
            FraudProtectionOptions,
            CommunicationOptions,
            ProductOptions,
            CustomerOptions,
            InstallmentOptions,
            InvoiceOptions,
            EInvoiceOptions,
            StartupOptions
        ];

    public EditOptionsViewModel(IAdjustmentAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "OptionsTitle";
        EditTitleResourceKey = "OptionsTitle";
        DuplicateTitleResourceKey = "OptionsTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 700, Width = 760 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 700, Width = 760 };
        Properties = new AdjustmentPropertiesViewModel();
        // Each section is resolved by a string key that has to match its container registration.
        SmtpOptions = HostManager.GetRequiredService<IOptionsViewModel>("SmtpOptions");
        TelegramApiOptions = HostManager.GetRequiredService<IOptionsViewModel>("TelegramApiOptions");
        WhatsAppBusinessApiOptions = HostManager.GetRequiredService<IOptionsViewModel>("WhatsAppBusinessApiOptions");
        TwilioWhatsAppApiOptions = HostManager.GetRequiredService<IOptionsViewModel>("TwilioWhatsAppApiOptions");
        TopluSmsApiOptions = HostManager.GetRequiredService<IOptionsViewModel>("TopluSmsApiOptions");
        FraudProtectionOptions = HostManager.GetRequiredService<IOptionsViewModel>("FraudProtectionOptions");
        CommunicationOptions = HostManager.GetRequiredService<IOptionsViewModel>("CommunicationOptions");
        ProductOptions = HostManager.GetRequiredService<IOptionsViewModel>("ProductOptions");
        CustomerOptions = HostManager.GetRequiredService<IOptionsViewModel>("CustomerOptions");
        InstallmentOptions = HostManager.GetRequiredService<IOptionsViewModel>("InstallmentOptions");
        MainOptions = HostManager.GetRequiredService<IOptionsViewModel>("MainOptions");
        StockOptions = HostManager.GetRequiredService<IOptionsViewModel>("StockOptions");
        InvoiceOptions = HostManager.GetRequiredService<IOptionsViewModel>("InvoiceOptions");
        EInvoiceOptions = HostManager.GetRequiredService<IOptionsViewModel>("EInvoiceOptions");
        StartupOptions = HostManager.GetRequiredService<IOptionsViewModel>("StartupOptions");
    }

    public override async Task OnAfterSetModel(UpdateAdjustmentInput model)
    {
        await base.OnAfterSetModel(model);
        Model.SetIsDirty(false);

        // A null model queries with Guid.Empty. If the fetch fails, no section is loaded and
        // StartupOptions is not initialized.
        if (!await LoadProperties(Model?.Id ?? Guid.Empty))
        {
            return;
        }

        // Puts the model's BusinessName in the shared dictionary, replacing any stored property of
        // that name, so sections can read it like other properties.
        propertiesByName["BusinessName"] = new GenericPropertyItem { Name = nameof(UpdateAdjustmentInput.BusinessName), Value = Model?.BusinessName };

        foreach (var optionsViewModel in OptionViewModels)
        {
            optionsViewModel.LoadFromProperties(propertiesByName);
        }

        // Runs after LoadFromProperties, so StartupOptions initializes with values already loaded.
        await StartupOptions.InitializeAsync();
    }

    public async Task<bool> LoadProperties(Guid adjustmentId)
    {
        // Cleared first, so a failed fetch leaves no values from an earlier adjustment.
        propertiesByName.Clear();

        var response = await adjustmentPropertyService.GetByAdjustmentIdAsync(adjustmentId);
        if (!response.TryGetData(out var items))
        {
            return false;
        }

        foreach (var item in items)
        {
            // Null items and blank names are not keyed, but Properties.Load still receives the
            // full list.
            if (!string.IsNullOrWhiteSpace(item?.Name))
            {
                propertiesByName[item.Name] = new GenericPropertyItem { Name = item.Name, Value = item.Value };
            }
        }

        Properties.Load(items);
        return true;
    }

    public override async Task OnSave(string parameter)
    {
        try
        {
            IsLoading = true;

            var response = await appService.UpdateAsync(Model.Id, Model, true);
            // On failure the method returns early; the finally block still resets IsLoading.
            if (!response.TryEnsureSuccess(out var updatedAdjustment))
            {
                return;
            }

            // Sections and properties are saved under the Id returned by the update. A section
            // failure stops before properties are saved, while sections saved earlier stay saved.
            if (!await SaveOptionsAsync(updatedAdjustment!.Id))
            {
                return;
            }

            var propertiesResponse = await Properties.SaveAsync(updatedAdjustment.Id);
            if (!propertiesResponse.TryEnsureSuccess())
            {
                return;
            }

            // Reached only after the adjustment, every section and the properties have all saved
            // successfully.
            Model!.SetIsDirty(false);
            OnSaveCompleted(updatedAdjustment, parameter);
        }
        finally
        {
            IsLoading = false;
        }
    }

    private async Task<bool> SaveOptionsAsync(Guid adjustmentId)
    {
        // Null sections are skipped; the first failed section save returns false and later
        // sections are not saved.
        foreach (var optionsViewModel in OptionViewModels.Where(x => x != null))
        {
            var response = await optionsViewModel.SaveAsync(adjustmentId);
            if (!response.TryEnsureSuccess())
            {
                return false;
            }
        }

        return true;
    }

}

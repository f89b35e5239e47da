/*
 * Backs the dialog that creates, edits or duplicates an adjustment, along with its named property
 * values and the settings for each messaging channel, fraud protection and communication. When a
 * model is set, the base class runs first. Then every stored property for that adjustment id is
 * loaded into one shared name-keyed dictionary, and each settings view model reads its values from
 * that dictionary. Saving writes the entity first. Only if that succeeds does each settings view
 * model and the property list save against the returned id, after which the model is marked clean.
 * A separate command reads an image file into the model's logo bytes.
 */
using Obmerio.Communication.EMail.Wpf.ViewModels;
using Obmerio.Communication.Telegram.Wpf.ViewModels;
using Obmerio.Communication.Twilio.Wpf.ViewModels;
using Obmerio.Communication.TopluSms.Wpf.ViewModels;
using Obmerio.Communication.Wpf.ViewModels;
using Obmerio.Communication.WhatsApp.Wpf.ViewModels;
using Obmerio.Core.Common;
using Obmerio.Core.Extensions;
using Obmerio.FraudProtection.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.Wpf.ViewModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.Win32;
using System.IO;
using System.Threading.Tasks;
using DevExpress.Mvvm;

#pragma warning disable MA0048

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.ViewModels;

public class AddOrEditAdjustmentViewModel : AddOrEditViewModel<AdjustmentEntity, int, AddOrEditAdjustmentDto, IAdjustmentDataService>
{
    #region Properties

    /// <summary>
    /// Access to global cache. 
    /// </summary>
    public DynamicCache DataCache => DynamicCache.Instance;

    /// <summary>
    /// Service for adjustment properties
    /// </summary>
    private IAdjustmentPropertyService adjustmentPropertyService => HostManager.GetRequiredService<IAdjustmentPropertyService>();

    /// <summary>
    /// E-mail property aggregation
    /// </summary>
    public SmtpSettingsViewModel SmtpSettings { get; }

    /// <summary>
    /// Telegram property aggregation
    /// </summary>
    public TelegramApiSettingsViewModel TelegramApiSettings { get; }

    /// <summary>
    /// WhatsApp Business Cloud API aggregation
    /// </summary>
    public WhatsAppBusinessApiSettingsViewModel WhatsAppBusinessApiSettings { get; }

    /// <summary>
    /// Twilio WhatsApp API aggregation
    /// </summary>
    public TwilioWhatsAppApiSettingsViewModel TwilioWhatsAppApiSettings { get; }

    /// <summary>
    /// TopluSms API aggregation
    /// </summary>
    public TopluSmsApiSettingsViewModel TopluSmsApiSettings { get; }

    /// <summary>
    /// FraudProtection aggregation
    /// </summary>
    public FraudProtectionSettingsViewModel FraudProtectionSettings { get; }

    /// <summary>
    /// Loaded from the same property dictionary and saved after the other settings aggregations, in
    /// the same way they are.
    /// </summary>
    public CommunicationSettingsViewModel CommunicationSettings { get; }

    /// <summary>
    /// Adjustment properties included
    /// </summary>
    private readonly Dictionary<string, AdjustmentPropertyItem> propertiesByName;

    /// <summary>
    /// Adjustment properties included
    /// </summary>
    public AdjustmentPropertiesViewModel Properties { get; }

    /// <summary>
    /// Load image 
    /// </summary>
    public IAsyncCommand LoadImage { get; }
    #endregion Properties

    public AddOrEditAdjustmentViewModel(IAdjustmentDataService dataService)
        : base(dataService)
    {
        // Ordinal comparison makes property names case-sensitive, so "Host" and "host" would be
        // stored as two separate entries.
        propertiesByName = new Dictionary<string, AdjustmentPropertyItem>(StringComparer.Ordinal);
        AddNewTitleResourceKey = "Adjustment_AddNewTitle";
        EditTitleResourceKey = "Adjustment_EditTitle";
        DublicateTitleResourceKey = "Adjustment_DublicateTitle";
        // Edit and create dialogs use the same large 760 by 540 size.
        EditDialogOptions = new() { Size = DialogSize.Large, Height = 540, Width = 760 };
        CreateDialogOptions = new() { Size = DialogSize.Large, Height = 540, Width = 760 };

        LoadImage = new AsyncCommand(OnLoadImage);
        Properties = new();
        SmtpSettings = new();
        TelegramApiSettings = new();
        WhatsAppBusinessApiSettings = new();
        TwilioWhatsAppApiSettings = new();
        TopluSmsApiSettings = new();
        FraudProtectionSettings = new();
        CommunicationSettings = new();
    }

    /// <inheritdoc />
    public override async Task OnAfterSetModel(AdjustmentEntity entity)
    {
        await base.OnAfterSetModel(entity);

        // A null entity, or a new one, has id 0, so properties are requested for adjustment id 0.
        await LoadProperties(entity?.Id ?? 0);

        // This must run after LoadProperties has finished filling the dictionary. Every settings
        // view model receives the same dictionary, exposed only as read-only.
        SmtpSettings.LoadFromProperties((IReadOnlyDictionary<string, AdjustmentPropertyItem>)propertiesByName);
        TelegramApiSettings.LoadFromProperties((IReadOnlyDictionary<string, AdjustmentPropertyItem>)propertiesByName);
        WhatsAppBusinessApiSettings.LoadFromProperties((IReadOnlyDictionary<string, AdjustmentPropertyItem>)propertiesByName);
        TwilioWhatsAppApiSettings.LoadFromProperties((IReadOnlyDictionary<string, AdjustmentPropertyItem>)propertiesByName);
        TopluSmsApiSettings.LoadFromProperties((IReadOnlyDictionary<string, AdjustmentPropertyItem>)propertiesByName);
        FraudProtectionSettings.LoadFromProperties((IReadOnlyDictionary<string, AdjustmentPropertyItem>)propertiesByName);
        CommunicationSettings.LoadFromProperties((IReadOnlyDictionary<string, AdjustmentPropertyItem>)propertiesByName);
    }

    /// <summary>
    /// Fills propertiesByName from the property service. If the response carries no data, the
    /// method returns and the dictionary is left as it was. Entries already present are overwritten
    /// by name but are never removed.
    /// </summary>
    public async Task LoadProperties(int adjusmentId)
    {
        var response = await adjustmentPropertyService.GetItemListAsync(adjusmentId);

        if (!response.TryGetData(out var items))
        {
            return;
        }

        foreach (var item in items)
        {
            // Null items and items with blank names have no usable key, so they are skipped.
            if (string.IsNullOrWhiteSpace(item?.Name))
            {
                continue;
            }
            // With duplicate names the last one wins: for items ("A",1) then ("A",2), the
            // dictionary ends up holding ("A",2).
            propertiesByName[item.Name] = item;
        }
    }

    /// <inheritdoc />
    public override async Task OnSave(string parameter)
    {
        IsLoading = true;

        try
        {
            // Builds a new entity from the current model rather than reusing a tracked one.
            var entity = Model.ModelToEntity(new AdjustmentEntity());

            await OnBeforeSave(entity);

            // An id of 0 marks an unsaved record, so it is added; any other id updates the
            // existing row.
            var response = Model.Id.Equals(0)
                ? await dataService.AddAsync(entity)
                : await dataService.UpdateAsync(Model.Id, entity);

            // Settings are saved only after the entity save succeeds, because they need saved.Id,
            // which is the newly assigned id when the record is new.
            if (response.TryEnsureSuccess(out var saved))
            {
                await SmtpSettings.SaveAsync(saved.Id);
                await TelegramApiSettings.SaveAsync(saved.Id);
                await WhatsAppBusinessApiSettings.SaveAsync(saved.Id);
                await TwilioWhatsAppApiSettings.SaveAsync(saved.Id);
                await TopluSmsApiSettings.SaveAsync(saved.Id);
                await FraudProtectionSettings.SaveAsync(saved.Id);
                await CommunicationSettings.SaveAsync(saved.Id);
                await Properties.SaveAsync(saved.Id);

                // If any child save throws, the catch blocks run instead, so the model stays dirty
                // and completion is not signalled.
                Model.SetIsDirty(false);
                OnSaveCompleted(saved, parameter);
            }
        }
        catch (DbUpdateException)
        {
            // Database update failures show a localized message; every other exception is passed
            // to OnSaveFailed as it is.
            OnSaveFailed(L["DbUpdateExceptionMessage"]);
        }
        catch (Exception ex)
        {
            OnSaveFailed(ex);
        }

        // Runs after the try block or either catch, so the loading flag is cleared on both success
        // and failure.
        IsLoading = false;
    }

    /// <summary>
    /// Cancelling the dialog leaves CompanyLogo unchanged. The whole file is read into memory, and
    /// its length is cast to int for ReadBytes.
    /// </summary>
    public async Task OnLoadImage()
    {
        var openFileDialog = new OpenFileDialog()
        {
            RestoreDirectory = true,
        };

        if (openFileDialog.ShowDialog() ?? false)
        {
            var path = new FileInfo(openFileDialog.FileName).FullName;
            var stream = new FileStream(path, FileMode.Open, FileAccess.Read);
            var br = new BinaryReader(stream);
            var bytes = br.ReadBytes((int)stream.Length);
            br.Close();
            stream.Close();
            Model.CompanyLogo = bytes;
        }

        // All the work above is synchronous, so this completed task only satisfies the
        // AsyncCommand signature.
        await Task.CompletedTask;
    }
}

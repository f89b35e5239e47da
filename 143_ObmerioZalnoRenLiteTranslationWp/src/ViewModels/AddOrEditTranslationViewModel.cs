/*
 * Configures the add-or-edit dialog for translation entities keyed by Guid. The constructor passes
 * the data service to the AddOrEditViewModel base, then sets the resource keys for the add, edit
 * and duplicate titles and the dialog options for creating and editing.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Translation.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.Wpf.ViewModels;


namespace Obmerio.ZalnoRen.Lite.Translation.Wpf.ViewModels;

public class AddOrEditTranslationViewModel : AddOrEditViewModel<TranslationEntity, Guid, AddOrEditTranslationDto, ITranslationDataService>
{

    #region Properties

    /// <summary>
    /// Looked up from HostManager on each read rather than stored in a field.
    /// </summary>
    public ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    #endregion Properties

    #region Constructors

    public AddOrEditTranslationViewModel(ITranslationDataService dataService) : base(dataService)
    {
        AddNewTitleResourceKey = "Translation_AddNewTitle";
        EditTitleResourceKey = "Translation_EditTitle";
        // The key must match the resource entry name exactly as it is spelled here.
        DuplicateTitleResourceKey = "Translation_DublicateTitle";
        EditDialogOptions = new DialogOptions()
        {
            Size = DialogSize.Tiny,
            Height = 280,
            Width = 360
        };

        CreateDialogOptions = new DialogOptions()
        {
            Size = DialogSize.Tiny,
            Height = 280,
            Width = 360
        };

    }
    #endregion Constructors
}

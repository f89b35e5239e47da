/*
 * View model for the translation list dialog. It sets its title, its dialog size and the fields
 * the quick filter searches, and it names the views it opens for add, edit and duplicate.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Translation.Wpf.ViewModels;

public class ListOfTranslationViewModel
    : ListOfViewModel<Guid, CreateTranslationInput, UpdateTranslationInput, TranslationDto, ITranslationAppService>
{
    public ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public ListOfTranslationViewModel(ITranslationAppService dataService) : base(dataService)
    {
        ListTitleResourceKey = "Translation_ListTitle";
        
        EditViewName = "EditTranslation";
        AddViewName = "AddTranslation";
        // Duplicating reuses the add view.
        DuplicateViewName = AddViewName;

        ListDialogOptions = new DialogOptions { Size = DialogSize.Medium, Height=470,Width=600 };
        
        // Property names given as strings, so renaming those properties leaves these unchanged.
        EntityQuickFilterFields = ["CultureName", "TranslationKey", "TranslationValue"];
    }
}

/*
 * View model for the add-translation dialog. It builds on the generic add view model over the
 * translation app service and sets its title resource keys and dialog sizes. After base
 * initialization, it attaches an async rule to the create-input validator that fails when another
 * record already holds the same culture and key.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations;
using Obmerio.ZalnoRen.Lite.Translation.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Translation.Wpf.ViewModels;

public class AddTranslationViewModel
    : AddViewModel<Guid,
        CreateTranslationInput,
        UpdateTranslationInput,
        TranslationDto,
        ITranslationAppService>
{
    /// <summary>
    /// Resolved from the host on every read rather than injected.
    /// </summary>
    public ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public AddTranslationViewModel(ITranslationAppService appService) : base(appService)
    {
        // Set view titles of "Add" and "Edit" operations
        AddNewTitleResourceKey = "Translation_AddNewTitle";
        EditTitleResourceKey = "Translation_EditTitle";
        // The list view model opens this same view for duplication, so the duplicate title is
        // needed here too.
        DuplicateTitleResourceKey = "Translation_DuplicateTitle";
        
        // Set size of dialog windows for add or edit operation
        EditDialogOptions = new DialogOptions { Size = DialogSize.Medium, Height=280,Width = 360 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Medium, Height=280,Width=360 };
    }

    public override async Task InitializeAsync()
    {
        // The base initialization is awaited before the rule reads Model.ValidatorService, which
        // is cast to the create-input validator service and forced non-null.
        await base.InitializeAsync();

        // Apply unique validation of the translation key to the input model
        DefaultValidatorOptions.WithMessage(
             (Model.ValidatorService as ValidatorService<CreateTranslationInput>)!.Validator
                 .RuleFor(x => x).MustAsync((m, cancellation) =>
                     translationValidator.IsTranslationKeyUnique(m.CultureName, m.TranslationKey, m.Id)),
             L["Translation_Key_UniqueValidation"]);

    }
    
    /// <summary>
    /// Each access builds a new TranslationValidator, which holds no fields and fetches the app
    /// service itself.
    /// </summary>
    private TranslationValidator translationValidator => new TranslationValidator();
}

/*
 * View model for the add-province dialog, built on the generic AddViewModel with province inputs
 * and IProvinceAppService. The constructor sets localized title keys and gives create and edit
 * dialogs the same size. InitializeAsync runs the base setup, then adds two asynchronous rules to
 * the create-input validator. These check that code and name are unique by passing them, with the
 * input's Id, to ProvinceValidator.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.ZalnoRen.Lite.Location.Wpf.Validators;
using Obmerio.ZalnoRen.Lite.Location.Wpf.Views;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.ViewModels;

public class AddProvinceViewModel : AddViewModel<Guid, CreateProvinceInput, UpdateProvinceInput, ProvinceDto, IProvinceAppService>
{
    public AddProvinceViewModel(IProvinceAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "Province_AddNewTitle";
        EditTitleResourceKey = "Province_EditTitle";
        DuplicateTitleResourceKey = "Province_DuplicateTitle";

        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 360,
            Width = 520
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 360,
            Width = 520
        };
    }

    private ProvinceValidator provinceValidator => new();

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validatorService = Model.ValidatorService as ValidatorService<CreateProvinceInput>;

        // RuleFor(x => x) targets the whole input, so each rule sees Code, Name and Id together
        // and reports the localized message.
        validatorService!.Validator.RuleFor(x => x)
         .MustAsync(async (m, cancellation) =>
             {
                 return await this.provinceValidator.IsCodeUnique(m.Code, m.Id);
             })
         .WithMessage(L["Province_Code_UniqueValidation"]);

        validatorService!.Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) =>
            {
                return await this.provinceValidator.IsNameUnique(m.Name, m.Id);
            })
            .WithMessage(L["Province_Name_UniqueValidation"]);
    }
}

/*
 * Edit dialog view model for a province. It sets title resource keys and a 360 by 520 dialog, and
 * after base initialization it appends two asynchronous rules to the update model's validator.
 * These rules ask ProvinceValidator whether the code and the name are unique, passing the
 * province's own Id.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.ZalnoRen.Lite.Location.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.ViewModels
{
    /// <summary>
    /// İl Edit ViewModel - Entity tipi: Guid
    /// </summary>
    public class EditProvinceViewModel : EditViewModel<Guid, CreateProvinceInput, UpdateProvinceInput, ProvinceDto, IProvinceAppService>
    {
        /// <summary>
        /// Expression-bodied, so a new ProvinceValidator is built on each access.
        /// </summary>
        ProvinceValidator provinceValidator=>new ProvinceValidator();
        public EditProvinceViewModel(IProvinceAppService appService) : base(appService)
        {
            AddNewTitleResourceKey = "Province_AddNewTitle";
            EditTitleResourceKey = "Province_EditTitle";
            DuplicateTitleResourceKey = "Province_DuplicateTitle";

            EditDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 360, Width = 520 };
            CreateDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 360, Width = 520 };
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // Gives null unless the validator service is a ValidatorService<UpdateProvinceInput>,
            // which the RuleFor calls below need.
            var validatorService = Model.ValidatorService as ValidatorService<UpdateProvinceInput>;

            // Unlike the district rules, no parent Id is passed: only the code or name and the
            // province's own Id go to the validator.
            validatorService.Validator.RuleFor(x => x)
                .MustAsync((m, cancellation) =>
                {
                    return provinceValidator.IsCodeUnique(m.Code, m.Id);
                })
                .WithMessage(L["Province_Code_UniqueValidation"]);

            validatorService.Validator.RuleFor(x => x)
                .MustAsync((m, cancellation) =>
                {
                    return provinceValidator.IsNameUnique(m.Name, m.Id);
                })
                .WithMessage(L["Province_Name_UniqueValidation"]);
        }
    }
}

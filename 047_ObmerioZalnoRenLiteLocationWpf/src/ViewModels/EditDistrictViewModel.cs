/*
 * Edit dialog view model for a district. It sets title resource keys and a 390 by 560 dialog, then
 * InitializeAsync runs the base initialization, loads a sorted province list and adds two
 * asynchronous uniqueness rules to the update model's validator. Both rules call DistrictValidator
 * with the district's ProvinceId, its code or name, and its own Id.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.ZalnoRen.Lite.Location.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.ViewModels
{
    /// <summary>
    /// İlçe Edit ViewModel - Entity tipi: Guid
    /// </summary>
    public class EditDistrictViewModel : EditViewModel<Guid, CreateDistrictInput, UpdateDistrictInput, DistrictDto, IDistrictAppService>
    {
      

  


        /// <summary>
        /// Replaced as a whole by LoadProvincesAsync, so bindings learn of the new list only
        /// through the OnPropertyChanged call there.
        /// </summary>
        public List<CodeDisplayName<Guid>> Provinces { get; private set; } = new();

        public EditDistrictViewModel(IDistrictAppService appService) : base(appService)
        {
            AddNewTitleResourceKey = "District_AddNewTitle";
            EditTitleResourceKey = "District_EditTitle";
            DuplicateTitleResourceKey = "District_DuplicateTitle";

            EditDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 390, Width = 560 };
            CreateDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 390, Width = 560 };
        }
        /// <summary>
        /// Expression-bodied, so each access builds a new DistrictValidator and every rule
        /// evaluation gets its own instance.
        /// </summary>
        DistrictValidator districtValidator => new DistrictValidator();

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // İlleri yükle
            await LoadProvincesAsync();

            // `as` gives null unless the validator service is a
            // ValidatorService<UpdateDistrictInput>, which the RuleFor calls below depend on.
            var validatorService = Model.ValidatorService as ValidatorService<UpdateDistrictInput>;

            // The rule targets the whole model (x => x) so one check can read ProvinceId, Code and
            // Id together.
            validatorService.Validator.RuleFor(x => x)
                .MustAsync((m, cancellation) =>
                {
                    return districtValidator.IsCodeUnique(m.ProvinceId, m.Code, m.Id);
                })
                .WithMessage(L["District_Code_UniqueValidation"]);

            validatorService.Validator.RuleFor(x => x)
                .MustAsync((m, cancellation) =>
                {
                    return districtValidator.IsNameUnique(m.ProvinceId, m.Name, m.Id);
                })
                .WithMessage(L["District_Name_UniqueValidation"]);
        }

        private async Task LoadProvincesAsync()
        {

            var serviceResponse = await HostManager.GetRequiredService<IProvinceAppService>().GetUsableProvincesAsync();
            // A null Data falls back to an empty list. Names are trimmed before ordering, and
            // every entry gets true as its third argument.
            Provinces = (serviceResponse.Data ?? new List<ProvinceDto>())
                .Select(x => new CodeDisplayName<Guid>(x.Id, x.Name?.Trim(), true))
                .OrderBy(x => x.DisplayName)
                .ToList();

            OnPropertyChanged(nameof(Provinces));

        }
    }
}

/*
 * View model for the add-district dialog, built on the generic AddViewModel with district inputs
 * and IDistrictAppService. The constructor sets localized title keys and gives create and edit
 * dialogs the same size. InitializeAsync runs the base setup, loads provinces for selection, then
 * attaches two asynchronous rules to the create-input validator. The rules check code and name
 * uniqueness within the chosen province through DistrictValidator.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.ZalnoRen.Lite.Location.Wpf.Validators;
using Obmerio.ZalnoRen.Lite.Location.Wpf.Views;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.ViewModels;

public class AddDistrictViewModel : AddViewModel<Guid, CreateDistrictInput, UpdateDistrictInput, DistrictDto, IDistrictAppService>
{
    public List<CodeDisplayName<Guid>> Provinces { get; private set; } = [];

    /// <summary>
    /// Expression-bodied, so each access constructs a new DistrictValidator and every rule check
    /// gets a fresh one.
    /// </summary>
    private DistrictValidator districtValidator => new();

    public AddDistrictViewModel(IDistrictAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "District_AddNewTitle";
        EditTitleResourceKey = "District_EditTitle";
        DuplicateTitleResourceKey = "District_DuplicateTitle";

        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 390,
            Width = 560
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 390,
            Width = 560
        };
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        await LoadProvincesAsync();

        // This cast needs base.InitializeAsync to have set up Model. If ValidatorService is not a
        // ValidatorService<CreateDistrictInput>, as yields null and the next line throws.
        var validatorService = Model.ValidatorService as ValidatorService<CreateDistrictInput>;

        validatorService!.Validator.RuleFor(x => x)
         .MustAsync(async (m, cancellation) =>
             {
                 return await this.districtValidator.IsCodeUnique(m.ProvinceId, m.Code, m.Id);
             })
         .WithMessage(L["District_Code_UniqueValidation"]);

        validatorService!.Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) =>
            {
                return await this.districtValidator.IsNameUnique(m.ProvinceId, m.Name, m.Id);
            })
            .WithMessage(L["District_Name_UniqueValidation"]);
    }

    private async Task LoadProvincesAsync()
    {
        var provincesResponse = await HostManager.GetRequiredService<IProvinceAppService>().GetUsableProvincesAsync();
        // A null Data gives an empty list. Names are trimmed and the list is replaced, so the
        // OnPropertyChanged call below is what updates bindings.
        this.Provinces = (provincesResponse.Data ?? [])
            .Select(x => new CodeDisplayName<Guid>(x.Id, x.Name?.Trim(), true))
            .OrderBy(x => x.DisplayName)
            .ToList();

        OnPropertyChanged(nameof(this.Provinces));
    }
}

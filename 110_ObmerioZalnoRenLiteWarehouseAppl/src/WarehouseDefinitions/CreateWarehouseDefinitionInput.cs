/*
 * Holds the fields for creating a warehouse definition, trims the free-text ones on write, and
 * stores every value through the base SetProperty. InitializeAsync must run before validation,
 * because it builds the rules for code, name and status and gives them, with this instance, to
 * ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;

public class CreateWarehouseDefinitionInput : ValidatableDto<Guid>
{
    private string code;
    private string name;
    /// <summary>
    /// Starts as "Central"; WarehouseType has no rule, so clearing it is not caught here.
    /// </summary>
    private string warehouseType = "Central";
    private bool isDefault;
    private string address;
    private Guid? provinceId;
    private Guid? districtId;
    private string responsibleName;
    private string phone;
    /// <summary>
    /// Starts as "Active", so the status rule passes unless a caller sets null, empty or
    /// whitespace.
    /// </summary>
    private string warehouseStatu = "Active";
    private string description;
    private DateTime? createdDate;
    private DateTime? updatedDate;

    /// <summary>
    /// Trimming happens before storing, so " W01 " is kept as "W01", and an all-space code becomes
    /// empty and then fails NotEmpty. Description, WarehouseType and WarehouseStatu are stored
    /// untrimmed.
    /// </summary>
    public string Code { get => code; set => SetProperty(ref code, value?.Trim()); }
    public string Name { get => name; set => SetProperty(ref name, value?.Trim()); }
    public string WarehouseType { get => warehouseType; set => SetProperty(ref warehouseType, value); }
    public bool IsDefault { get => isDefault; set => SetProperty(ref isDefault, value); }
    public string Address { get => address; set => SetProperty(ref address, value?.Trim()); }
    public Guid? ProvinceId { get => provinceId; set => SetProperty(ref provinceId, value); }
    public Guid? DistrictId { get => districtId; set => SetProperty(ref districtId, value); }
    public string ResponsibleName { get => responsibleName; set => SetProperty(ref responsibleName, value?.Trim()); }
    public string Phone { get => phone; set => SetProperty(ref phone, value?.Trim()); }
    public string WarehouseStatu { get => warehouseStatu; set => SetProperty(ref warehouseStatu, value); }
    public string Description { get => description; set => SetProperty(ref description, value); }
    public DateTime? CreatedDate { get => createdDate; set => SetProperty(ref createdDate, value); }
    public DateTime? UpdatedDate { get => updatedDate; set => SetProperty(ref updatedDate, value); }
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Each message substitutes the field's key from L into the text found under
        // FieldCantBeNullOrEmpty, and it is fixed when this method runs, not when validation runs.
        var inlineValidator = new InlineValidator<CreateWarehouseDefinitionInput>();
        inlineValidator.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
        inlineValidator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
        inlineValidator.RuleFor(x => x.WarehouseStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["WarehouseStatu"]));

        ValidatorService = new ValidatorService<CreateWarehouseDefinitionInput>(inlineValidator, this);
    }
}

/*
 * Represents a warehouse definition with the same trimmed fields, defaults and rules as the create
 * and update inputs, plus an integer InternalId. InitializeAsync awaits the base, then builds the
 * rules and hands them with this instance to ValidatorService, so validation is available only
 * after that call.
 */
using System;
using Obmerio.Core.Dtos;
using FluentValidation;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;

public class WarehouseDefinitionDto : ValidatableDto<Guid>
{
    private string code;
    private string name;
    private string warehouseType = "Central";
    private bool isDefault;
    private string address;
    private Guid? provinceId;
    private Guid? districtId;
    private string responsibleName;
    private string phone;
    private string warehouseStatu = "Active";
    private string description;
    private DateTime? createdDate;
    private DateTime? updatedDate;

    /// <summary>
    /// Unlike every other property here, InternalId is a plain auto-property and does not pass
    /// through SetProperty.
    /// </summary>
    public int InternalId { get; set; }
    /// <summary>
    /// Writes go through SetProperty after trimming, so " W01 " is stored as "W01". Description,
    /// WarehouseType and WarehouseStatu are stored as given.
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
    /// <summary>
    /// Both timestamps are nullable and have no default, unlike DocumentDate in the stock document
    /// input.
    /// </summary>
    public DateTime? CreatedDate { get => createdDate; set => SetProperty(ref createdDate, value); }
    public DateTime? UpdatedDate { get => updatedDate; set => SetProperty(ref updatedDate, value); }
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // InternalId, the dates and the location ids get no rule; only Code, Name and
        // WarehouseStatu are checked, and each message is fixed at the moment this method formats
        // it.
        var inlineValidator = new InlineValidator<WarehouseDefinitionDto>();
        inlineValidator.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
        inlineValidator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
        inlineValidator.RuleFor(x => x.WarehouseStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["WarehouseStatu"]));

        ValidatorService = new ValidatorService<WarehouseDefinitionDto>(inlineValidator, this);
    }
}

/*
 * Carries the fields for creating a file group, each stored through SetProperty. Setting GroupType
 * also fills ReferenceTable from a fixed mapping. A custom table must therefore be assigned after
 * the type, or the mapping overwrites it. The GroupName rule exists only once InitializeAsync has
 * run.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups;
public class CreateFileGroupInput : ValidatableDto<Guid>
{
    #region Propertyes
    private string? groupName;
    public string? GroupName
    {
        get => groupName;
        set => SetProperty(ref groupName, value);
    }

    /// <summary>
    /// Defaults to true, unlike FileGroupDto, so a new group is active unless cleared.
    /// </summary>
    private bool isActive = true;
    public bool IsActive
    {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }

    private string? description;
    public string? Description
    {
        get => description;
        set => SetProperty(ref description, value);
    }

    private string? groupType;
    public string? GroupType
    {
        get => groupType;
        set
        {
            SetProperty(ref groupType, value);
            // Exact, case-sensitive comparison: "ProductImages" gives "Products", while
            // "CustomerImages" and "CourtPapers" both give "Customers". Any other value, null
            // included, gives an empty string.
            if (groupType == "ProductImages")
            {
                ReferenceTable = "Products";
            }
            else if (groupType == "CustomerImages")
            {
                ReferenceTable = "Customers";
            }
            else if (groupType == "CourtPapers")
            {
                ReferenceTable = "Customers";
            }
            else
            {
                ReferenceTable = string.Empty;
            }
        }
    }

    private string? referenceTable;
    public string? ReferenceTable
    {
        get => referenceTable;
        set => SetProperty(ref referenceTable, value);
    }

    #endregion

    #region Initialize and Validation
    public async override Task InitializeAsync()
    {
        await base.InitializeAsync();

        // NotEmpty rejects a null, empty or whitespace-only GroupName. The message formats
        // L["FieldCantBeNullOrEmpty"] with L["GroupName"].
        InlineValidator<CreateFileGroupInput> validator = new();
        validator.RuleFor(x => x.GroupName)
        .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

        ValidatorService = new ValidatorService<CreateFileGroupInput>(validator, this);
    }
    #endregion
}

/*
 * Holds a file group's data with the same required GroupName rule as the create input, plus an
 * InternalId. Here GroupType and ReferenceTable are set independently, and IsActive starts false.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups;
public class FileGroupDto : ValidatableDto<Guid>
{
    /// <summary>
    /// Plain auto-property, so assignments to it bypass SetProperty.
    /// </summary>
    public int InternalId { get; set; }

    #region Propertyes
    private string? groupName;
    public string? GroupName
    {
        get => groupName;
        set => SetProperty(ref groupName, value);
    }

    private bool isActive;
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
        set => SetProperty(ref groupType, value);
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

        // Built after the base initialization. NotEmpty fails for a null, empty or whitespace-only
        // GroupName, and ValidatorService holds this validator bound to this instance.
        InlineValidator<FileGroupDto> validator = new();
        validator.RuleFor(x => x.GroupName)
        .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

        ValidatorService = new ValidatorService<FileGroupDto>(validator, this);
    }
    #endregion    
}

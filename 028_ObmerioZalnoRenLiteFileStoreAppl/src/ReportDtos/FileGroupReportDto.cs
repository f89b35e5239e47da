/*
 * Flat group data for reports. It derives from Dto<Guid> rather than ValidatableDto, so it has no
 * validator, and its GroupType does not fill ReferenceTable as the create input does.
 */
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
public class FileGroupReportDto : Dto<Guid>
{
    /// <summary>
    /// Plain auto-property, set without SetProperty, unlike the other properties.
    /// </summary>
    public int InternalId { get; set; }

    private string? groupName;
    public string? GroupName
    {
        get => groupName;
        set => SetProperty(ref groupName, value);
    }

    /// <summary>
    /// Defaults to false when not set.
    /// </summary>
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
}

/*
 * A report row for a file group keyed by int, holding name, active flag, description, type and
 * reference table in fields set through the inherited SetProperty. It has no validation and,
 * unlike the edit DTO, does not work out ReferenceTable from GroupType.
 */
using Dto = Obmerio.Core.Dtos.Dto<int>;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos
{
    public class FileGroupDto : Dto
    {
        string groupName;
        public string GroupName
        {
            get => groupName;
            set => SetProperty(ref groupName, value);
        }
        bool isActive;
        public bool IsActive
        {
            get => isActive;
            set => SetProperty(ref isActive, value);
        }
        string description;
        public string Description
        {
            get => description;
            set => SetProperty(ref description, value);
        }
        string groupType;
        public string GroupType
        {
            get => groupType;
            set => SetProperty(ref groupType, value);
        }

        string referenceTable;
        public string ReferenceTable
        {
            get => referenceTable;
            set => SetProperty(ref referenceTable, value);
        }
    }
}

/*
 * A list row for a file group keyed by int, holding name, active flag, description, type and
 * reference table as plain stored values. Unlike the edit DTO, setting GroupType here leaves
 * ReferenceTable unchanged, and IsActive starts false rather than true.
 */
using System;

using Dto = Obmerio.Core.Dtos.Dto<int>;

using Obmerio.Core.Dtos;
using FluentValidation;
using System.Threading.Tasks;
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos
{
    public class ListOfFileGroupDto: ValidatableDto<int>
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

        #region Base
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var val = new InlineValidator<ListOfFileGroupDto>();

            // This rule is only attached once InitializeAsync has run. A group name that is null,
            // empty or only whitespace fails with the localized field message.
            val.RuleFor(x => x.GroupName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

            ValidatorService = new ValidatorService<ListOfFileGroupDto>(val, this);
        }
        #endregion
    }
}

/*
 * Edits a file group keyed by Guid. It requires a group name and works out ReferenceTable from
 * GroupType each time GroupType is assigned. New groups start with IsActive true. As with the file
 * DTO, InitializeAsync must be awaited to build and attach the validator.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos
{
    public class AddOrEditFileGroupDto : ValidatableDto<Guid>
    {
        string groupName;
        public string GroupName
        {
            get => groupName;
            set => SetProperty(ref groupName, value);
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
            set
            {
                // ReferenceTable is worked out again from the stored value after the set, so any
                // ReferenceTable assigned earlier is overwritten. Set GroupType first if another
                // table is needed. Matching is exact and case-sensitive: "ProductImages" gives
                // "Products", and "CustomerImages" and "CourtPapers" both give "Customers".
                // Anything else gives an empty string, including "productimages" and null.
                SetProperty(ref groupType, value);
                if(groupType == "ProductImages")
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
                else if (groupType == "LayoutTemplates")
                {
                    ReferenceTable = string.Empty;
                }
                else
                {
                    ReferenceTable = string.Empty;
                }
            }
        }
        string referenceTable;
        public string ReferenceTable
        {
            get => referenceTable;
            set => SetProperty(ref referenceTable, value);
        }

        bool isActive = true;
        public bool IsActive
        {
            get => isActive;
            set => SetProperty(ref isActive, value);
        }

        #region Base
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var val = new InlineValidator<AddOrEditFileGroupDto>();

            val.RuleFor(x => x.GroupName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

            ValidatorService = new ValidatorService<AddOrEditFileGroupDto>(val, this);
        }
        #endregion
    }
}

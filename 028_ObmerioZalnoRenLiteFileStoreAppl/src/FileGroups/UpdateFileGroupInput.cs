/*
 * Edit model for a file group, with change notification and validation. InitializeAsync must run
 * after construction to attach a validator. Setting GroupType rewrites ReferenceTable from a fixed
 * mapping, so a ReferenceTable assigned before GroupType is overwritten.
 */
using System;
using System.Threading.Tasks;
using Obmerio.Core.Dtos;
using FluentValidation;
using System.ComponentModel.DataAnnotations;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups
{
    public class UpdateFileGroupInput : ValidatableDto<Guid>
    {
        private string groupName;
        private string description;
        private string groupType;
        private string referenceTable;
        /// <summary>
        /// New or unedited groups start active.
        /// </summary>
        private bool isActive = true;

        public override async Task InitializeAsync()
        {
            // Base initialization runs before the validator is attached, so it cannot be replaced
            // by the base call.
            await base.InitializeAsync();

            var validator = new InlineValidator<UpdateFileGroupInput>();
            // The message formats the FieldCantBeNullOrEmpty translation with the translated label
            // of GroupName.
            validator.RuleFor(x => x.GroupName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L[nameof(GroupName)]));

            // Replaces any ValidatorService set earlier, binding the rules to this instance.
            ValidatorService = new ValidatorService<UpdateFileGroupInput>(validator, this);
        }

        public string GroupName
        {
            get { return groupName; }
            set { SetProperty(ref groupName, value); }
        }

        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        public string GroupType
        {
            get { return groupType; }
            set { 
                // The mapping below runs even when the value is unchanged. ProductImages gives
                // "Products", CustomerImages and CourtPapers give "Customers", and any other
                // value, including null, gives an empty string. Matching is exact and
                // case-sensitive.
                SetProperty(ref groupType, value);

                if (groupType == "ProductImages") {
                    ReferenceTable = "Products";
                }
                else if (groupType == "CustomerImages") {
                    ReferenceTable = "Customers";
                }
                else if (groupType == "CourtPapers")
                {
                    ReferenceTable = "Customers";
                }
                else ReferenceTable = string.Empty;
            }
        }

        public string ReferenceTable
        {
            get { return referenceTable; }
            set { SetProperty(ref referenceTable, value); }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { SetProperty(ref isActive, value); }
        }
    }
}

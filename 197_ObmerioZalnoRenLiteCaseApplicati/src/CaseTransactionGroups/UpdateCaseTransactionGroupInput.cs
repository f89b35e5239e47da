/*
 * Holds the edited name and active flag of an existing case transaction group. The name is trimmed
 * as it is set and must be non-empty under the rule built by InitializeAsync.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups
{
    public class UpdateCaseTransactionGroupInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var caseTransactionGroupDtoValidator = new InlineValidator<UpdateCaseTransactionGroupInput>();


            caseTransactionGroupDtoValidator.RuleFor(x => x.GroupName)
           .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

            ValidatorService = new ValidatorService<UpdateCaseTransactionGroupInput>(caseTransactionGroupDtoValidator, this);
        }
        private string groupName;
        public string GroupName
        {
            get { return groupName; }
            // Example: "  Rent " is stored as "Rent", and "   " is stored as an empty string that
            // validation rejects.
            set { SetProperty(ref groupName, value?.Trim()); }
        }
        private bool isActive;
        public bool IsActive { get { return isActive; } set { SetProperty(ref isActive, value); } }
    }
}

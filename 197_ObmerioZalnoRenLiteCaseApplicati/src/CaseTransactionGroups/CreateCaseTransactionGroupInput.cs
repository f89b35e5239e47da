/*
 * Holds the fields for creating a case transaction group, a name and an active flag. The name is
 * trimmed on set and required by a rule that InitializeAsync builds and hands to ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups
{
    public class CreateCaseTransactionGroupInput:ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var caseTransactionGroupDtoValidator = new InlineValidator<CreateCaseTransactionGroupInput>();


            caseTransactionGroupDtoValidator.RuleFor(x => x.GroupName)
           .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

            // This is the only place the class sets ValidatorService, so validation depends on
            // InitializeAsync having been awaited first.
            ValidatorService = new ValidatorService<CreateCaseTransactionGroupInput>(caseTransactionGroupDtoValidator, this);
        }
        private string groupName;
        public string GroupName
        {
            get { return groupName; }
            set { SetProperty(ref groupName, value?.Trim()); }
        }
        private bool isActive;
        public bool IsActive { get { return isActive; } set { SetProperty(ref isActive, value); } }
    }
}

/*
 * Carries a case transaction group for display and editing: a trimmed, required GroupName, an
 * active flag, and nullable input and output totals. Its single validation rule is assembled in
 * InitializeAsync.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups
{
    public class CaseTransactionGroupDto : ValidatableDto<Guid>
    {
        public int InternalId { get; set; }
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var caseTransactionGroupDtoValidator = new InlineValidator<CaseTransactionGroupDto>();


            // GroupName is the only field checked; IsActive and the totals accept any value,
            // including null totals.
            caseTransactionGroupDtoValidator.RuleFor(x => x.GroupName)
           .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

            ValidatorService = new ValidatorService<CaseTransactionGroupDto>(caseTransactionGroupDtoValidator, this);
        }
        private string groupName;
        public string GroupName
        {
            get { return groupName; }
            // Null passes through untouched, while a value made only of spaces becomes empty and
            // then fails the rule.
            set { SetProperty(ref groupName, value?.Trim()); }
        }
        private bool isActive;
        public bool IsActive { get { return isActive; } set { SetProperty(ref isActive, value); } }
        private decimal? caseGroupInput;
        public decimal? CaseGroupInput { get { return caseGroupInput; } set { SetProperty(ref caseGroupInput, value); } }
        private decimal? caseGroupOutput;
        public decimal? CaseGroupOutput { get { return caseGroupOutput; } set { SetProperty(ref caseGroupOutput, value); } }

    }
}

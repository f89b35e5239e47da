/*
 * Carries one case transaction group row for a list, with its name, active flag and nullable input
 * and output totals. After InitializeAsync has run, it validates that the name is not empty.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Dtos
{
    public class ListOfCaseTransactionGroupDto : ValidatableDto<int>
    {
        private string groupName;
        private bool isActive;
        private decimal? caseGroupInput;
        private decimal? caseGroupOutput;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            InlineValidator<ListOfCaseTransactionGroupDto> _validator = new InlineValidator<ListOfCaseTransactionGroupDto>();
            _validator.RuleFor(x => x.GroupName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));
            ValidatorService = new ValidatorService<ListOfCaseTransactionGroupDto>(_validator, this);
        }
        /// <summary>
        /// Trimming means a name of spaces only is stored as an empty string, which the NotEmpty
        /// rule rejects, while null is kept as null.
        /// </summary>
        public string GroupName { get => groupName; set => SetProperty(ref groupName, value?.Trim()); }
        public bool IsActive { get => isActive; set => SetProperty(ref isActive, value); }
        public decimal? CaseGroupInput { get => caseGroupInput; set => SetProperty(ref caseGroupInput, value); }
        public decimal? CaseGroupOutput { get => caseGroupOutput; set => SetProperty(ref caseGroupOutput, value); }
    }
}

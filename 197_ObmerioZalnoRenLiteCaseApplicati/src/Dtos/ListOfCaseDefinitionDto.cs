/*
 * Carries one case definition row for a list, with its name, active flag and nullable decimal
 * totals for input, output, balance and last balance. InitializeAsync adds the same non-empty name
 * rule as the edit form, with the message formatted once from the localized strings available at
 * that point.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Dtos
{
    public class ListOfCaseDefinitionDto : ValidatableDto<int>
    {
        private string caseName;
        private bool isActive;
        private decimal? caseInput;
        private decimal? caseOutput;
        private decimal? caseBalance;
        private decimal? lastBalance;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            InlineValidator<ListOfCaseDefinitionDto> _validator = new InlineValidator<ListOfCaseDefinitionDto>();
            _validator.RuleFor(x => x.CaseName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CaseName"]));
            ValidatorService = new ValidatorService<ListOfCaseDefinitionDto>(_validator, this);
        }

        /// <summary>
        /// Unlike the edit form, the name is stored as given, without trimming, so surrounding
        /// spaces are kept.
        /// </summary>
        public string CaseName { get => caseName; set => SetProperty(ref caseName, value); }
        public bool IsActive { get => isActive; set => SetProperty(ref isActive, value); }
        public decimal? CaseInput { get => caseInput; set => SetProperty(ref caseInput, value); }
        public decimal? CaseOutput { get => caseOutput; set => SetProperty(ref caseOutput, value); }
        public decimal? CaseBalance { get => caseBalance; set => SetProperty(ref caseBalance, value); }
        public decimal? LastBalance { get => lastBalance; set => SetProperty(ref lastBalance, value); }
    }
}

/*
 * Carries a case definition between the UI and the application service. Code and CaseName are
 * trimmed as they are set and checked by a FluentValidation rule set that InitializeAsync builds.
 * The nullable decimal totals and balances only hold figures. Every property writes through the
 * base class's SetProperty.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions
{
    public class CaseDefinitionDto : ValidatableDto<Guid>
    {
        public int InternalId { get; set; }
        /// <summary>
        /// The validator and ValidatorService are created only here, so the rules apply only after
        /// this method has been awaited. Both required-field messages are formatted from localized
        /// strings at this point, not when validation runs.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var caseDefinitionDtoValidator = new InlineValidator<CaseDefinitionDto>();


            caseDefinitionDtoValidator.RuleFor(x => x.Code)
           .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));

            caseDefinitionDtoValidator.RuleFor(x => x.CaseName)
           .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CaseName"]));
            ValidatorService = new ValidatorService<CaseDefinitionDto>(caseDefinitionDtoValidator, this);
        }
        private string code;
        public string Code
        {
            get { return code; }
            // Trimming before storing turns a whitespace-only value into an empty string, which
            // the NotEmpty rule rejects; null stays null.
            set { SetProperty(ref code, value?.Trim()); }
        }
        private string caseName;
        public string CaseName
        {
            get { return caseName; }
            set { SetProperty(ref caseName, value?.Trim()); }
        }
        private bool isActive;
        public bool IsActive { get { return isActive; } set { SetProperty(ref isActive, value); } }
        private decimal? caseInput;
        public decimal? CaseInput { get { return caseInput; } set { SetProperty(ref caseInput, value); } }
        private decimal? caseOutput;
        public decimal? CaseOutput { get { return caseOutput; } set { SetProperty(ref caseOutput, value); } }
        private decimal? caseBalance;
        public decimal? CaseBalance { get { return caseBalance; } set { SetProperty(ref caseBalance, value); } }
        private decimal? lastBalance;
        public decimal? LastBalance { get { return lastBalance; } set { SetProperty(ref lastBalance, value); } }
    }
}

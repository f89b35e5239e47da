/*
 * Holds the fields for creating a case definition: a code, a name and an active flag. Code and
 * CaseName are trimmed on set and must be non-empty under rules that InitializeAsync builds.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions
{
    public class CreateCaseDefinitionInput : ValidatableDto<Guid>
    {
        /// <summary>
        /// This class sets ValidatorService nowhere else, so callers must await this method before
        /// validating the input.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var caseDefinitionDtoValidator = new InlineValidator<CreateCaseDefinitionInput>();


            caseDefinitionDtoValidator.RuleFor(x => x.Code)
           .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));

            caseDefinitionDtoValidator.RuleFor(x => x.CaseName)
           .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CaseName"]));
            ValidatorService = new ValidatorService<CreateCaseDefinitionInput>(caseDefinitionDtoValidator, this);
        }
        private string code;
        public string Code
        {
            get { return code; }
            // Example: "  A1 " is stored as "A1".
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
    }
}

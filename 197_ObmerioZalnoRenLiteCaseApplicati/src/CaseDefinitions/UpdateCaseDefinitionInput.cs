/*
 * Holds the edited fields of an existing case definition, mirroring the create input. Code and
 * CaseName are trimmed on set and must be non-empty under rules built by InitializeAsync, while
 * IsActive is carried without validation.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions
{
    public class UpdateCaseDefinitionInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var caseDefinitionDtoValidator = new InlineValidator<UpdateCaseDefinitionInput>();


            // Each message places the localized field name into the FieldCantBeNullOrEmpty
            // template, so its text comes from the lookup L at initialization time.
            caseDefinitionDtoValidator.RuleFor(x => x.Code)
           .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));

            caseDefinitionDtoValidator.RuleFor(x => x.CaseName)
           .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CaseName"]));
            ValidatorService = new ValidatorService<UpdateCaseDefinitionInput>(caseDefinitionDtoValidator, this);
        }
        private string code;
        public string Code
        {
            get { return code; }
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

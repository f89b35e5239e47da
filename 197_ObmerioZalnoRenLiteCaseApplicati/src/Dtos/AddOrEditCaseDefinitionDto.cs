/*
 * Holds the editable name and active flag of a case definition, and checks that the name is not
 * empty. The check is an inline FluentValidation rule that is attached through ValidatorService
 * once InitializeAsync has run.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Dtos
{
    public class AddOrEditCaseDefinitionDto : ValidatableDto<int>
    {
        private string caseName;
        private bool isActive;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            InlineValidator<AddOrEditCaseDefinitionDto> _validator = new InlineValidator<AddOrEditCaseDefinitionDto>();
            _validator.RuleFor(x => x.CaseName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CaseName"]));
            ValidatorService = new ValidatorService<AddOrEditCaseDefinitionDto>(_validator, this);
        }

        /// <summary>
        /// The name is trimmed before it is stored, so a name of only spaces becomes an empty
        /// string and fails the NotEmpty rule, while null stays null.
        /// </summary>
        public string CaseName { get => caseName; set => SetProperty(ref caseName, value?.Trim()); }
        public bool IsActive { get => isActive; set => SetProperty(ref isActive, value); }
    }
}

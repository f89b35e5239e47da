/*
 * Holds the editable name and active flag of a case transaction group. Once InitializeAsync has
 * run, an inline FluentValidation rule checks that the name is not empty.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Dtos
{
    public class AddOrEditCaseTransactionGroupDto : ValidatableDto<int>
    {
        private string groupName;
        private bool isActive;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            InlineValidator<AddOrEditCaseTransactionGroupDto> _validator = new InlineValidator<AddOrEditCaseTransactionGroupDto>();
            _validator.RuleFor(x => x.GroupName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));
            ValidatorService = new ValidatorService<AddOrEditCaseTransactionGroupDto>(_validator, this);
        }
        /// <summary>
        /// The name is trimmed before it is stored, so a name made only of spaces becomes empty and
        /// fails validation.
        /// </summary>
        public string GroupName { get => groupName; set => SetProperty(ref groupName, value?.Trim()); }
        public bool IsActive { get => isActive; set => SetProperty(ref isActive, value); }
    }
}

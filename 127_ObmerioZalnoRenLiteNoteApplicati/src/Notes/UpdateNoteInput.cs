/*
 * Carries the edited remark for an existing note. After base initialization, InitializeAsync
 * attaches a validator with one rule: Remark must not be null or empty.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Notes
{
    public class UpdateNoteInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var rules = new InlineValidator<UpdateNoteInput>();
            // The error text is built when InitializeAsync runs, by filling the localized field
            // name into the localized "cannot be null or empty" template.
            rules.RuleFor(x => x.Remark).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Remark"]));
            ValidatorService = new ValidatorService<UpdateNoteInput>(rules, this);
        }

        private string remark;
        public string Remark
        {
            get => remark;
            set => SetProperty(ref remark, value);
        }
    }
}

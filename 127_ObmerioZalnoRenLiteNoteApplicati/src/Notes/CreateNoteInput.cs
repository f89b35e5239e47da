/*
 * Holds the remark for a new note. InitializeAsync runs the base initialization and then attaches
 * a validator that rejects a null or empty Remark, using a localized message.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Notes
{
    public class CreateNoteInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var rules = new InlineValidator<CreateNoteInput>();
            // The message is formatted once, here, from the L lookups as they are when
            // InitializeAsync runs, so later changes to those lookups do not affect it.
            rules.RuleFor(x => x.Remark).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Remark"]));
            ValidatorService = new ValidatorService<CreateNoteInput>(rules, this);
        }

        private string remark;
        public string Remark
        {
            get => remark;
            set => SetProperty(ref remark, value);
        }
    }
}

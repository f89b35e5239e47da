/*
 * Holds the remark for adding or editing a note and, once InitializeAsync has run, attaches a
 * validator that rejects an empty remark.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Dtos
{
    public class AddOrEditNoteDto : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<AddOrEditNoteDto>();

            validator.RuleFor(x => x.Remark)
                     .NotEmpty()
                     .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Remark"]));

            // The validator service is assigned only here, so the Remark rule takes effect only
            // after InitializeAsync has been awaited.
            this.ValidatorService = new ValidatorService<AddOrEditNoteDto>(validator, this);
        }

        private string remark;
        public string Remark { get => remark; set => SetProperty(ref remark, value); }
    }
}

/*
 * Holds a note's remark for list display, attaches the same non-empty remark rule during
 * InitializeAsync, and derives a one-line preview that is refreshed whenever the remark changes.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Dtos
{
    public class ListOfNoteDto : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<ListOfNoteDto>();

            validator.RuleFor(x => x.Remark)
                     .NotEmpty()
                     .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Remark"]));

            this.ValidatorService = new ValidatorService<ListOfNoteDto>(validator, this);
        }

        private string remark;
        public string Remark
        {
            get => remark;
            set
            {
                SetProperty(ref remark, value);
                // DisplayRemark has no backing field of its own and is computed from remark, so it
                // is reported as changed each time Remark is set.
                OnPropertyChanged(nameof(DisplayRemark));
            }
        }

        public string? DisplayRemark
        {
            get
            {
                // A null remark gives null; otherwise "a\r\nb" becomes "a  b" with two spaces, and
                // a 150-character remark becomes its first 100 characters plus "...", 103 in all.
                if (remark == null) return null;

                // Replace line endings (\r and \n) with spaces
                var singleLine = remark.Replace('\r', ' ').Replace('\n', ' ');

                // Return first 100 characters
                return singleLine.Length > 100 ? singleLine.Substring(0, 100) + "..." : singleLine;
            }
        }
    }
}

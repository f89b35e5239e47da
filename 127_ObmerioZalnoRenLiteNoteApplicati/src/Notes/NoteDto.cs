/*
 * Holds a note's remark and integer InternalId. It checks that the remark is not empty once
 * initialized, and exposes DisplayRemark, a one-line preview of the remark cut to 100 characters.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Notes
{
    public class NoteDto : ValidatableDto<Guid>
    {
        public int InternalId { get; set; }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var rules = new InlineValidator<NoteDto>();
            rules.RuleFor(x => x.Remark).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Remark"]));
            ValidatorService = new ValidatorService<NoteDto>(rules, this);
        }

        public string DisplayRemark
        {
            get
            {
                if (remark == null)
                {
                    return null;
                }
                // Each carriage return and line feed becomes a space, so "a\r\nb" turns into "a
                // b", with two spaces.
                var pureRemark = remark.Replace('\r', ' ').Replace('\n', ' ');
                if (pureRemark.Length <= 100)
                {
                    return pureRemark;
                }
                else
                {
                    // A 150-character remark gives its first 100 characters plus "...", which is
                    // 103 characters in all.
                    return pureRemark.Substring(0, 100) + "...";
                }
            }
        }

        private string remark;
        public string Remark
        {
            get => remark;
            set
            {
                SetProperty(ref remark, value);
                // DisplayRemark is derived from remark and has no setter, so its change notice has
                // to be raised here.
                OnPropertyChanged(nameof(DisplayRemark));
            }
        }
    }
}

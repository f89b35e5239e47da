/*
 * Carries the culture name, key and value of a translation, plus an integer InternalId.
 * InitializeAsync awaits the base initialization, then attaches inline FluentValidation rules
 * requiring the three text fields. InternalId has no rule.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations
{
    public class TranslationDto : ValidatableDto<Guid>
    {
        public int InternalId { get; set; }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<TranslationDto>();

            // NotEmpty fails null, empty and whitespace-only values; CultureName and
            // TranslationValue are stored untrimmed.
            validator.RuleFor(x => x.CultureName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CultureName"]));
            validator.RuleFor(x => x.TranslationKey).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TranslationKey"]));
            validator.RuleFor(x => x.TranslationValue).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TranslationValue"]));
            // A new validator is built on each InitializeAsync call and replaces any earlier one.
            ValidatorService = new ValidatorService<TranslationDto>(validator, this);
        }

        private string cultureName;
        public string CultureName
        {
            get => cultureName;
            set => SetProperty(ref cultureName, value);
        }

        private string translationKey;
        public string TranslationKey
        {
            get => translationKey;
            // Only the key is trimmed: " key " is stored as "key", and null passes through as
            // null.
            set => SetProperty(ref translationKey, value?.Trim());
        }

        private string translationValue;
        public string TranslationValue
        {
            get => translationValue;
            set => SetProperty(ref translationValue, value);
        }
    }
}

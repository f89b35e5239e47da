/*
 * Holds the culture name, key and value for a new translation. InitializeAsync awaits the base
 * initialization, then builds inline FluentValidation rules requiring all three fields.
 * ValidatorService is assigned only in InitializeAsync.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations
{
    public class CreateTranslationInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<CreateTranslationInput>();

            // FluentValidation's NotEmpty rejects null, empty and whitespace-only strings.
            validator.RuleFor(x => x.CultureName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CultureName"]));
            validator.RuleFor(x => x.TranslationKey).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TranslationKey"]));
            validator.RuleFor(x => x.TranslationValue).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TranslationValue"]));
            // Assigned on every call, so running InitializeAsync again replaces the earlier
            // validator.
            ValidatorService = new ValidatorService<CreateTranslationInput>(validator, this);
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
            // The key is trimmed before storing, so " key " becomes "key", a whitespace-only key
            // becomes "" and fails NotEmpty, and null stays null.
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

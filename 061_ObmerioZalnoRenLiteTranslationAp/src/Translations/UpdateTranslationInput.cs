/*
 * Holds the culture name, key and value for changing an existing translation. InitializeAsync
 * awaits the base initialization, then builds inline FluentValidation rules requiring all three
 * fields. ValidatorService stays unset until it runs.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations
{
    public class UpdateTranslationInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<UpdateTranslationInput>();

            // NotEmpty rejects null, empty and whitespace-only strings, even though CultureName
            // and TranslationValue are not trimmed.
            validator.RuleFor(x => x.CultureName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CultureName"]));
            validator.RuleFor(x => x.TranslationKey).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TranslationKey"]));
            validator.RuleFor(x => x.TranslationValue).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TranslationValue"]));
            // Each InitializeAsync call builds a fresh validator and replaces the previous one.
            ValidatorService = new ValidatorService<UpdateTranslationInput>(validator, this);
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
            // Trimming here makes " key " become "key" and turns a blank key into "", which then
            // fails NotEmpty.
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

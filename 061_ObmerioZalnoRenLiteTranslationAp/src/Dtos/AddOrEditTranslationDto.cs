/*
 * Carries the culture name, translation key and translation value for adding or editing one
 * translation entry, with a Guid key type supplied to the ValidatableDto base. InitializeAsync
 * awaits the base initialization, then builds an inline FluentValidation validator that requires
 * all three strings, and wraps it with this instance in a ValidatorService. Each property setter
 * passes its new value and property name through the base SetProperty.
 */
using Obmerio.Core.ViewModels;
using Obmerio.Core.Dtos;
using System;
using FluentValidation;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Dtos
{
    public class AddOrEditTranslationDto : ValidatableDto<Guid>
    {
        private string cultureName;
        private string translationKey;
        private string translationValue;

        public override async Task InitializeAsync()
        {
            // The base is initialized first, so the validator and ValidatorService are attached
            // only after it completes.
            await base.InitializeAsync();

            var validator = new InlineValidator<AddOrEditTranslationDto>();

          // NotEmpty fails for null, empty and whitespace-only strings; the message is formatted
          // once at this point, so it stays fixed until InitializeAsync runs again.
          validator.RuleFor(x => x.CultureName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CultureName"]));       

          validator.RuleFor(x => x.TranslationKey).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TranslationKey"]));       

          validator.RuleFor(x => x.TranslationValue).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TranslationValue"]));     
            
            ValidatorService = new ValidatorService<AddOrEditTranslationDto>(validator, this);
        }  

        public string CultureName
        {
            get => cultureName;
            set => SetProperty(ref cultureName, value,nameof(CultureName)); 
        }                     

        public string TranslationKey
        {
            get => translationKey;
            set => SetProperty(ref translationKey, value,nameof(TranslationKey)); 
        }                     

        public string TranslationValue
        {
            get => translationValue;
            set => SetProperty(ref translationValue, value,nameof(TranslationValue)); 
        }     
    }
}

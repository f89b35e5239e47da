/*
 * Holds the same three translation fields as the add-or-edit form, but with an int key type on the
 * ValidatableDto base. Its InitializeAsync repeats that pattern: await the base, register
 * non-empty rules for culture name, key and value, then pass the validator and this instance to a
 * ValidatorService. Setters send values through the base SetProperty.
 */
using Obmerio.Core.ViewModels;
using Obmerio.Core.Dtos;
using System;
using FluentValidation;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Dtos
{
    public class ListOfTranslationDto : ValidatableDto<int>
    {
        private string cultureName;
        private string translationKey;
        private string translationValue;

        /// <summary>
        /// Rules are attached only when this method runs, after base initialization has been
        /// awaited.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var validator = new InlineValidator<ListOfTranslationDto>();

          // A value such as "  " fails NotEmpty just like null or "", and the error text is built
          // here once rather than per validation.
          validator.RuleFor(x => x.CultureName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CultureName"]));       

          validator.RuleFor(x => x.TranslationKey).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TranslationKey"]));       

          validator.RuleFor(x => x.TranslationValue).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TranslationValue"]));     
            
            ValidatorService = new ValidatorService<ListOfTranslationDto>(validator, this);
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

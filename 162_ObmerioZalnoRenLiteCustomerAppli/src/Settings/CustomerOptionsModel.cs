/*
 * Holds five customer option switches as bindable properties whose setters go through SetProperty.
 * All five start false: the first two by the bool default and the other three by explicit
 * initializers.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Settings
{
    public sealed class CustomerOptionsModel : BindableBase
    {
        private bool requireCustomerCode;
        /// <summary>
        /// The public names carry a Customer_ prefix that the backing fields lack. Bindings, and
        /// any code that reads these options by property name, must use the prefixed names.
        /// </summary>
        public bool Customer_RequireCode
        {
            get { return requireCustomerCode; }
            set { SetProperty(ref requireCustomerCode, value); }
        }

        private bool validateCustomerCodeUniqueness;
        public bool Customer_ValidateCodeUniqueness
        {
            get { return validateCustomerCodeUniqueness; }
            set { SetProperty(ref validateCustomerCodeUniqueness, value); }
        }

        private bool validateCustomerNameUniqueness = false;
        public bool Customer_ValidateNameUniqueness
        {
            get { return validateCustomerNameUniqueness; }
            set { SetProperty(ref validateCustomerNameUniqueness, value); }
        }

        private bool requireNationalIdentifier = false;
        public bool Customer_RequireNationalIdentifier
        {
            get { return requireNationalIdentifier; }
            set { SetProperty(ref requireNationalIdentifier, value); }
        }

        private bool validateNationalIdentifierUniqueness = false;
        public bool Customer_ValidateNationalIdentifierUniqueness
        {
            get { return validateNationalIdentifierUniqueness; }
            set { SetProperty(ref validateNationalIdentifierUniqueness, value); }
        }
    }
}

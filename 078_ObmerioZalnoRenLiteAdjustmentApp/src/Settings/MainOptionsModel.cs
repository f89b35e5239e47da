/*
 * Holds a single bindable setting, Main_CurrencyType, which starts as "TRY" and changes only
 * through SetProperty.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Settings
{
    public sealed class MainOptionsModel : BindableBase
    {
        private string currencyType = "TRY";
        public string Main_CurrencyType
        {
            get { return currencyType; }
            set { SetProperty(ref currencyType, value); }
        }
    }
}

/*
 * A bindable stock setting whose setter routes writes through SetProperty from BindableBase.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Settings
{
    public sealed class StockOptionsModel : BindableBase
    {
        /// <summary>
        /// Negative stock is allowed unless this is set to false.
        /// </summary>
        bool allowNegativeStock = true;

        public bool Stock_AllowNegative
        {
            get => allowNegativeStock;
            set => SetProperty(ref allowNegativeStock, value);
        }
    }
}

/*
 * Describes two StockTransactions columns by mapping each stored code to its current translated
 * display name. Receipt codes come from the stock receipt types and payment codes from the payment
 * type manager.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Common
{
	public class StockTransactionsColumnInfoDescriptorService : IColumnInfoDescriptorService
	{
		public Task<IReadOnlyList<IColumnInfoDescriptor>> GetColumnInfoDescriptorsAsync()
		{
			// Reading StockTypes below runs Load if it has not run yet.
			var receiptTypeManager = HostManager.GetRequiredService<ReceiptTypeManager>();
			var paymentTypeManager = HostManager.GetRequiredService<PaymentTypeManager>();
			return Task.FromResult<IReadOnlyList<IColumnInfoDescriptor>>(
			[
				new ColumnInfoDescriptor
				{
					// Only stock receipt types are mapped, so customer and case receipt codes get
					// no translation. ToDictionary throws if two entries share a Code.
					TableName = "StockTransactions",
					ColumnName = "ReceiptType",
					ValueTranslations = receiptTypeManager.StockTypes.ToDictionary(v => v.Code, v => (IReadOnlyList<String>)[v.DisplayName])
				},
				new ColumnInfoDescriptor
				{
					TableName = "StockTransactions",
					ColumnName = "PaymentType",
					ValueTranslations = paymentTypeManager.PaymentTypes.ToDictionary(v => v.Code, v => (IReadOnlyList<String>)[v.DisplayName])
				}
			]);
		}
	}
}

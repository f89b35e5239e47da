/*
 * Tells the data layer how to present stored TransactionType values of the CaseTransactions table.
 * Each code maps to a one-item list holding its current localized label, read from the shared type
 * manager every time descriptors are requested. Nothing is awaited, so the result is returned as
 * an already-completed task.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Common
{
    public class CaseTransactionsColumnInfoDescriptorService : IColumnInfoDescriptorService
    {
        public Task<IReadOnlyList<IColumnInfoDescriptor>> GetColumnInfoDescriptorsAsync()
        {
            var manager = HostManager.GetRequiredService<CaseTransactionTypeManager>();

            return Task.FromResult<IReadOnlyList<IColumnInfoDescriptor>>(
                [
                    new ColumnInfoDescriptor
                    {
                        TableName = "CaseTransactions",
                        ColumnName = "TransactionType",
                        ValueTranslations =manager.TransactionTypes.ToDictionary(
                            v => v.Code,
                            v => (IReadOnlyList<string>)[v.DisplayName]
                        )
                    }
                ]);
        }
    }
}

/*
 * Supplies translation data for two columns of the Customers table, mapping each stored
 * CustomerType and CustomerStatu code to a one-item list holding its display name in the current
 * language. Reading the managers' lists triggers their Load when needed. The result is built
 * synchronously and wrapped in a completed task.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;

public class CustomersColumnInfoDescriptorService : IColumnInfoDescriptorService
{
    public Task<IReadOnlyList<IColumnInfoDescriptor>> GetColumnInfoDescriptorsAsync()
    {
        var customerTypeManager = HostManager.GetRequiredService<CustomerTypeManager>();
        var customerStatusManager = HostManager.GetRequiredService<CustomerStatuManager>();

        return Task.FromResult<IReadOnlyList<IColumnInfoDescriptor>>(
            [
                new ColumnInfoDescriptor
                {
                    TableName = "Customers",
                    ColumnName = "CustomerType",
                    ValueTranslations = customerTypeManager.CustomerTypes
                        .ToDictionary(v => v.Code, v => (IReadOnlyList<string>)[v.DisplayName])
                },
                new ColumnInfoDescriptor
                {
                    TableName = "Customers",
                    ColumnName = "CustomerStatu",
                    ValueTranslations = customerStatusManager.CustomerStatu
                        .ToDictionary(v => v.Code, v => (IReadOnlyList<string>)[v.DisplayName])
                }
            ]);
    }
}

/*
 * Copies source client rows into the target customer table, but only when that table has no rows
 * yet. A raw SQL probe on the target context decides whether to run. All source clients are read
 * in one pass, then, inside a target SQL transaction, a generator hands back batches that are
 * logged row by row and bulk inserted.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Domain.Contact.Flow;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.SqlServer
{
    /// <summary>
    /// Database importing tasks
    /// </summary>
    public static class Tasks
    {
        /// <summary>
        /// Import main.clients table if the target table is empty
        /// </summary>
        public static async Task ImportContactCustomersIfEmptyAsync(
              SqlDatabase sourceDatabase
            , SqlExecutionContext context
            , Obmerio.ZalnoRen.Lite.Customer.Domain.Customer.LocalDbContext targetDbContext
        )
        {
            // The probe returns one row when CustomerCustomers is empty and no rows otherwise, so
            // result is non-null only for an empty target.
            var result = await targetDbContext.Customers.FromSqlInterpolated($@"
                        select 1 as [Count]
                        where not exists (select top 1 [Id] from [CustomerCustomers])
                ")
                .Select(x => new CountResult { Count = 1 })
                .FirstOrDefaultAsync();

            var listingContext = context.CreateListingContext("Contact Customer Import");
            if (result != null)
            {
                listingContext.Info("Contact customer listing task started.");
                await sourceDatabase.UseAsync(async db =>
                {
                    // The source read uses no transaction, and every row is loaded before any
                    // target work begins.
                    var rows = await Queries.GetClientsRowsAsync(db, null);

                    await targetDbContext.UseSqlTransactionAsync(async tx =>
                    {
                        listingContext.Info($"Processing {rows.Count} contact customers");
                        var generator = new Insert_CustomerCustomer_Generator();
                        // Rows are keyed by Kh_id as text, so id 42 becomes "42".
                        generator.Execute(
                            rows,
                            row => row.Kh_id.ToString(),
                            async (rows, index, destinations) =>
                            {
                                foreach (var row in rows)
                                {
                                    listingContext.Info($"{index} {row.Kh_code}：{row.Kh_kapino}：{row.Kh_ad} -> {destinations}");
                                }
                                // Each batch is mapped by the same generator instance and inserted
                                // on tx.Transaction, so it joins the surrounding target
                                // transaction.
                                await targetDbContext.BulkInsertAsync(rows.Select(row => generator.MapRow(row)), tx.Transaction);
                            }
                        );

                        return false;
                    });
                });
                listingContext.Success("Contact Customer listing task finished.");
            }
            else
            {
                listingContext.Warning("Contact customer listing task bypassed because target database is not empty.");
            }
        }
    }
}

/*
 * Stores stock documents through the shared repository base and generates sequential document
 * numbers of the form prefix-year-counter for each document type. The number query runs on its own
 * disposable context from the warehouse factory. It reads the highest existing number for the type
 * in the current year and adds one.
 */
using System.Linq;
using System.Threading.Tasks;

using Microsoft.EntityFrameworkCore;

using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.Repositories
{
    public class EfStockDocumentRepository : ZalnoRenRepository<StockDocumentEntity, System.Guid>, IStockDocumentRepository
    {
        private IGenericDbContextFactory<WarehousesDbContext> ContextFactory =>
            HostManager.GetRequiredService<IGenericDbContextFactory<WarehousesDbContext>>();

        public EfStockDocumentRepository()
        {
            SetDbContext(ContextFactory.CreateDbContext());
        }

        public async Task<string> GetNextDocumentNumberAsync(string documentType)
        {
            using var context = ContextFactory.CreateDbContext();
            var prefix = GetPrefix(documentType);
            // Uses the local clock's year, so the counter starts again at 1 in each new year.
            var year = System.DateTime.Now.Year;
            var pattern = $"{prefix}-{year}-";

            // Numbers are compared as strings, which matches numeric order as long as every
            // counter has six zero-padded digits. Only numbers that start with this year's pattern
            // are considered.
            var last = await context.Set<StockDocumentEntity>()
                .Where(x => x.DocumentType == documentType && x.DocumentNumber.StartsWith(pattern))
                .OrderByDescending(x => x.DocumentNumber)
                .Select(x => x.DocumentNumber)
                .FirstOrDefaultAsync();

            var next = 1;
            // Example: with pattern TRF-{year}- and a last number ending in 000041, the suffix
            // parses to 41 and the result ends in 000042. No match or a suffix that does not parse
            // starts again at 000001.
            if (!string.IsNullOrWhiteSpace(last) && int.TryParse(last.Substring(pattern.Length), out var current))
            {
                next = current + 1;
            }

            return $"{pattern}{next:D6}";
        }

        /// <summary>
        /// Types not listed here, null included, fall through to STK.
        /// </summary>
        private static string GetPrefix(string documentType)
        {
            return documentType switch
            {
                "StockCount" => "SYM",
                "MiscellaneousReceipt" => "SGR",
                "MiscellaneousIssue" => "SCK",
                "WarehouseTransfer" => "TRF",
                _ => "STK"
            };
        }
    }
}

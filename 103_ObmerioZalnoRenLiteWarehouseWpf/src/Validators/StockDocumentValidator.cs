/*
 * Checks whether a stock document number is already used by another document, resolving the stock
 * document service from the host each time the property is read and asking it for the first
 * document with the same trimmed number.
 */
namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Validators
{
    #region Using Directives

    using System;
    using System.Threading.Tasks;

    using Obmerio.Core.Common;
    using Obmerio.Core.Data;
    using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments;

    #endregion

    /// <summary>
    /// Stok hareket belgeleri için ortak doğrulama işlemlerini yürüten araç sınıfı.
    /// </summary>
    public class StockDocumentValidator
    {
        #region Properties

        /// <summary>
        /// The expression body runs on every read, so each call to IsDocumentNumberUnique asks
        /// HostManager for the service again.
        /// </summary>
        private IStockDocumentAppService dataService => HostManager.GetRequiredService<IStockDocumentAppService>();

        #endregion

        #region Methods

        /// <summary>
        /// Belge numarasının başka bir belgede kullanılıp kullanılmadığını doğrular.
        /// </summary>
        public async Task<bool> IsDocumentNumberUnique(string? documentNumber, Guid? stockDocumentId = null)
        {
            // A blank or whitespace-only number counts as unique, so this check never rejects an
            // empty value.
            if (string.IsNullOrWhiteSpace(documentNumber))
            {
                return true;
            }

            // Trimming means " A-1 " is compared as "A-1".
            var normalized = documentNumber.Trim();
            // The id filter leaves out the document being edited, so saving an existing document
            // does not collide with its own number.
            var response = await dataService.FirstOrDefaultAsync(
                w => w.DocumentNumber == normalized && w.Id != stockDocumentId);

            // Only a successful response that returns a document counts as a duplicate; a failed
            // lookup also returns true.
            return !response.IsSuccess || response.Data == null;
        }

        #endregion
    }
}

/*
 * Checks that an installment document number is not already in use by querying the installment
 * service resolved from the host.
 */
using System;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.Validators
{
    public class InstallmentValidator
    {
        /// <summary>
        /// The service is looked up from the host again each time this property is read; no
        /// instance is stored.
        /// </summary>
        private IInstallmentAppService dataService
        {
            get
            {
                return HostManager.GetRequiredService<IInstallmentAppService>();
            }
        }
        public async Task<bool> IsDocumentNumberUnique(string documentNumber, Guid? installmentId = null)
        {
            // Blank or whitespace numbers are not checked and pass.
            if (string.IsNullOrWhiteSpace(documentNumber))
                return true;
            // Excluding the given id keeps an edited installment from matching its own number;
            // with a null id, no record is excluded.
            var response = await dataService
                           .FirstOrDefaultAsync(w => w.DocumentNumber == documentNumber && w.Id != installmentId);
            return response.IsSuccess;
        }
    }
}

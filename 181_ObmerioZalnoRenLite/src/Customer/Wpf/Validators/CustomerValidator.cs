/*
 * Checks whether a customer code, name or national identifier is free for use, either against a
 * validation cache fetched from DynamicCache or through queries on the customer app service
 * resolved from HostManager. The cached methods and the query methods mirror each other. Each
 * takes an optional customer id to leave out, so a customer being edited is not counted against
 * its own value. Blank strings and a null identifier count as unique without any lookup.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.Validators
{
    public class CustomerValidator
    {
        /// <summary>
        /// Resolved from HostManager on every access rather than stored, so each query uses
        /// whatever service the host provides at that moment.
        /// </summary>
        private ICustomerAppService dataService => HostManager.GetRequiredService<ICustomerAppService>();

        /// <summary>
        /// Read from the shared cache under the key CustomerValidation on each access; the cached
        /// checks throw InvalidOperationException until that entry has been put into the cache.
        /// </summary>
        private CustomerValidationCache CachedValidation =>
            DynamicCache.Instance.Get<CustomerValidationCache>("CustomerValidation")
            ?? throw new InvalidOperationException("Customer validation cache has not been initialized.");

        public CustomerValidator()
        {
        }

        public async Task<bool> IsCustomerCodeUniqueCached(string customerCode, Guid? customerId = null)
        {
            if (string.IsNullOrWhiteSpace(customerCode)) return true;
            // Unique when no cached id for the code differs from customerId; e.g. cached ids {A}
            // with customerId A gives true, while with no customerId any cached id gives false.
            return !CachedValidation.GetIdsByCode(customerCode)
                .Any(id => customerId == null || id != customerId.Value);
        }

        public async Task<bool> IsCustomerNameUniqueCached(string customerName, Guid? customerId = null)
        {
            if (string.IsNullOrWhiteSpace(customerName)) return true;
            return !CachedValidation.GetIdsByName(customerName)
                .Any(id => customerId == null || id != customerId.Value);
        }

        public async Task<bool> IsNationalIdentifierUniqueCached(long? nationalIdentifier, Guid? customerId = null)
        {
            if (nationalIdentifier == null) return true;
            return !CachedValidation.GetIdsByNationalIdentifier(nationalIdentifier.Value)
                .Any(id => customerId == null || id != customerId.Value);
        }

        public async Task<bool> IsCustomerCodeUnique(string customerCode, Guid? customerId = null)
        {
            if (string.IsNullOrWhiteSpace(customerCode)) return true;
            // Both sides are lowered so the match ignores case, and the customer whose id equals
            // customerId is left out of it.
            var result = await dataService.FirstOrDefaultAsync(w => w.CustomerCode.ToLower() == customerCode.ToLower()
            && w.Id != customerId);
            return result.IsSuccess;
        }

        public async Task<bool> IsCustomerNameUnique(string customerName, Guid? customerId = null)
        {
            if (string.IsNullOrWhiteSpace(customerName)) return true;
            var result = await dataService.FirstOrDefaultAsync(w => w.CustomerName.ToLower() == customerName.ToLower()
            && w.Id != customerId);
            return result.IsSuccess;
        }

        public async Task<bool> IsNationalIdentifierUnique(long? nationalIdentifier, Guid? customerId = null)
        {
            if (nationalIdentifier == null) return true;

            var result = await dataService.FirstOrDefaultAsync(w => w.NationalIdentifier == nationalIdentifier
            && w.Id != customerId);
            return result.IsSuccess;
        }
    }
}

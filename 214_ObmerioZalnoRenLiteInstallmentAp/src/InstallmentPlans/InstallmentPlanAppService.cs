/*
 * Turns installment plan records from the repository into InstallmentPlanDto results for callers.
 * Each query awaits a repository ServiceResponse and passes it through Map, which keeps the status
 * and message fields and converts only the payload. The paged query accepts a Telerik
 * DataSourceRequest and returns the converted rows together with the repository's total. Closing a
 * fully paid plan is forwarded to the repository with no conversion.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.InstallmentPlans
{
    public class InstallmentPlanAppService(IInstallmentPlanRepository installmentPlanRepository)
        : InstallmentPlanAppService<CreateInstallmentPlanInput, UpdateInstallmentPlanInput, InstallmentPlanDto>(installmentPlanRepository),
          IInstallmentPlanAppService
    {
        /// <summary>
        /// Holds the repository under its specific interface so that the detail, customer, close
        /// and source calls below can be made on it.
        /// </summary>
        private readonly IInstallmentPlanRepository installmentPlanRepository = installmentPlanRepository;

        public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
        {
            // A null request fails here, before any repository query runs.
            ArgumentNullException.ThrowIfNull(dataSourceRequest);
            ServiceResponse<DataSourceResult> response = await this.installmentPlanRepository.GetDetailListAsync(dataSourceRequest);
            return Map(response, result => new DataSourceResult()
            {
                Data = result.Data.Cast<Domain.ReportModels.ListOfInstallmentPlan>().Select(e => e.EntityToModel(new InstallmentPlanDto())).ToList(),
                Total = result.Total
            });
        }

        public async Task<ServiceResponse<List<InstallmentPlanDto>>> GetDetailListAsync()
        {
            ServiceResponse<List<Domain.ReportModels.ListOfInstallmentPlan>> response = await this.installmentPlanRepository.GetDetailListAsync();
            return Map(response, list => list.Select(e => e.EntityToModel(new InstallmentPlanDto())).ToList());
        }

        public async Task<ServiceResponse<List<InstallmentPlanDto>>> GetByCustomerIdAsync(Guid customerId)
        {
            var response = await this.installmentPlanRepository.GetByCustomerIdAsync(customerId);
            return Map(response, list => list.Select(e => e.EntityToModel(new InstallmentPlanDto())).ToList());
        }

        public Task<ServiceResponse<bool>> CloseIfFullyPaidAsync(Guid planId)
        {
            // Returns the repository's response as is; the bool needs no conversion.
            return this.installmentPlanRepository.CloseIfFullyPaidAsync(planId);
        }

        public async Task<ServiceResponse<InstallmentPlanDto>> GetActiveBySourceAsync(string sourceType, Guid sourceId)
        {
            var response = await this.installmentPlanRepository.GetActiveBySourceAsync(sourceType, sourceId);
            // When no active plan matches, Data stays null and no DTO is built.
            return Map(response, plan => plan?.EntityToModel(new InstallmentPlanDto()));
        }

        /// <summary>
        /// Runs the converter only when Data is non-null; for example, a failed response with null
        /// Data comes back as a failure with the same message and default Data.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
        {
            return new ServiceResponse<TResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is null ? default! : map(response.Data)
            };
        }
    }
}

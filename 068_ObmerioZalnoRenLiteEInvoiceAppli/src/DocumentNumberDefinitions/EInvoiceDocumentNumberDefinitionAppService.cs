/*
 * Serves e-invoice document number definitions through a generic application service base that
 * receives the same repository. Two type-specific calls go straight to that repository and wrap
 * the result in a ServiceResponse: one looks up a definition by document type, and the other
 * reserves a number for a type and date.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;
using System.Threading.Tasks;
using System;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.DocumentNumberDefinitions;

public class EInvoiceDocumentNumberDefinitionAppService : EInvoiceDocumentNumberDefinitionAppService<CreateEInvoiceDocumentNumberDefinitionInput, UpdateEInvoiceDocumentNumberDefinitionInput, EInvoiceDocumentNumberDefinitionDto>, IEInvoiceDocumentNumberDefinitionAppService
{
    /// <summary>
    /// Keeps the repository that is also passed to the base, so the two extra methods can reach its
    /// type-specific queries.
    /// </summary>
    private readonly IEInvoiceDocumentNumberDefinitionRepository repository;

    public EInvoiceDocumentNumberDefinitionAppService(IEInvoiceDocumentNumberDefinitionRepository repository) : base(repository)
    {
        this.repository = repository;
    }

    public async Task<ServiceResponse<EInvoiceDocumentNumberDefinitionDto>> GetByDocumentTypeAsync(string documentType)
    {
        var entity = await repository.GetByDocumentTypeAsync(documentType);
        // A missing definition returns IsSuccess false with Data left unset, not an exception.
        if (entity != null)
        {
            return new ServiceResponse<EInvoiceDocumentNumberDefinitionDto>()
            {
                IsSuccess = true,
                Data = entity.EntityToModel(new EInvoiceDocumentNumberDefinitionDto())
            };
        }
        else
        {
            return new ServiceResponse<EInvoiceDocumentNumberDefinitionDto>() { IsSuccess = false };
        }
    }

    public async Task<ServiceResponse<string>> ReserveDocumentNumberAsync(string documentType, DateTime documentDate)
    {
        var result = await repository.ReserveDocumentNumberAsync(documentType, documentDate);
        // IsSuccess is always true here: the response carries whatever string the repository
        // returns, and any repository exception propagates uncaught.
        return new ServiceResponse<string>()
        {
            IsSuccess = true,
            Data = result
        };
    }
}

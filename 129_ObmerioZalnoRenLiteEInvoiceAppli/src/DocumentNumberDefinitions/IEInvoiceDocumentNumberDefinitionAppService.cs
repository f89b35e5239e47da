/*
 * Service contract for document number definitions: the standard create, update and read
 * operations keyed by Guid, plus lookup by document type and reserving a number for a type and
 * document date.
 */
using Obmerio.Core.Data;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions
{
    public interface IEInvoiceDocumentNumberDefinitionAppService : IAppService<CreateEInvoiceDocumentNumberDefinitionInput, UpdateEInvoiceDocumentNumberDefinitionInput, EInvoiceDocumentNumberDefinitionDto, Guid>
    {
        Task<ServiceResponse<EInvoiceDocumentNumberDefinitionDto>> GetByDocumentTypeAsync(string documentType);

        Task<ServiceResponse<string>> ReserveDocumentNumberAsync(string documentType, DateTime documentDate);
    }
}

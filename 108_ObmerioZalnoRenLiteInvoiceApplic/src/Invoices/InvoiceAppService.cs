/*
 * Converts between invoice DTOs and invoice entities around calls to IInvoiceRepository, including
 * the nested detail lines. Each public method awaits one repository call and passes the result,
 * with a conversion lambda, to the inherited Map. Add and update rebuild the entity's detail list
 * from the DTO through the shared CopyDetails helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Invoices;

public class InvoiceAppService : InvoiceAppService<AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto>, IInvoiceAppService
{
    private readonly IInvoiceRepository invoiceRepository;

    /// <summary>
    /// The same repository goes to the base class and into a field, which the invoice-specific
    /// methods here use.
    /// </summary>
    public InvoiceAppService(IInvoiceRepository invoiceRepository)
        : base(invoiceRepository)
    {
        this.invoiceRepository = invoiceRepository;
    }

    public async Task<ServiceResponse<AddOrEditInvoiceDto>> GetForEditAsync(Guid id)
    {
        return Map(await invoiceRepository.GetByIdAsync(id), entity =>
        {
            var dto = entity.EntityToModel<AddOrEditInvoiceDto, Domain.ReportModels.Invoice>(new AddOrEditInvoiceDto());
            // InternalId and the detail lines are set here on top of the generic mapping.
            dto.InternalId = entity.InternalId;
            dto.InvoiceDetails = new System.Collections.ObjectModel.ObservableCollection<AddOrEditInvoiceDetailDto>(
                entity.InvoiceDetails.Select(d => d.EntityToModel<AddOrEditInvoiceDetailDto, Domain.ReportModels.InvoiceDetail>(new AddOrEditInvoiceDetailDto())));
            return dto;
        });
    }

    public override async Task<ServiceResponse<AddOrEditInvoiceDto>> AddAsync(AddOrEditInvoiceDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        // A null dto has already thrown ArgumentNullException, so mapping starts only on a real
        // DTO.
        var entity = dto.ModelToEntity<AddOrEditInvoiceDto, Domain.ReportModels.Invoice>(new Domain.ReportModels.Invoice());
        CopyDetails(dto, entity);
        var response = await invoiceRepository.AddAsync(entity, autoSave);
        return Map(response, e => e.EntityToModel<AddOrEditInvoiceDto, Domain.ReportModels.Invoice>(new AddOrEditInvoiceDto()));
    }

    public override async Task<ServiceResponse<AddOrEditInvoiceDto>> UpdateAsync(Guid id, AddOrEditInvoiceDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
        var existing = await invoiceRepository.GetByIdAsync(id);
        // A failed or empty lookup returns early through Map, with a converter that returns the
        // caller's dto, and nothing is saved.
        if (!existing.IsSuccess || existing.Data is null)
            return Map(existing, _ => dto);

        var entity = existing.Data;
        // The DTO's values are mapped onto the loaded entity instead of onto a new one.
        dto.ModelToEntity<AddOrEditInvoiceDto, Domain.ReportModels.Invoice>(entity);
        // Clearing must come before CopyDetails: otherwise the old lines would stay next to the
        // new ones. Details are replaced as a whole and never merged.
        entity.InvoiceDetails.Clear();
        CopyDetails(dto, entity);
        var response = await invoiceRepository.UpdateAsync(id, entity, autoSave);
        return Map(response, e => e.EntityToModel<AddOrEditInvoiceDto, Domain.ReportModels.Invoice>(new AddOrEditInvoiceDto()));
    }

    private static void CopyDetails(AddOrEditInvoiceDto dto, Domain.ReportModels.Invoice entity)
    {
        // A null InvoiceDetails is treated as an empty list, which leaves the invoice with no
        // detail lines.
        foreach (var detailDto in dto.InvoiceDetails ?? [])
        {
            var detail = detailDto.ModelToEntity<AddOrEditInvoiceDetailDto, Domain.ReportModels.InvoiceDetail>(new Domain.ReportModels.InvoiceDetail());
            // IsComplimentary is copied explicitly after the generic mapping.
            detail.IsComplimentary = detailDto.IsComplimentary;
            entity.InvoiceDetails.Add(detail);
        }
    }

    public async Task<ServiceResponse<List<ListOfInvoiceDto>>> FindByAsync(string receiptType, string documentNumber, Guid? invoiceId)
    {
        // The three arguments go to the repository unchanged, and each entity becomes a
        // ListOfInvoiceDto in the order returned.
        return Map(await invoiceRepository.FindByAsync(receiptType, documentNumber, invoiceId),
            invoices => invoices.Select(e => e.EntityToModel<ListOfInvoiceDto, Domain.ReportModels.Invoice>(new ListOfInvoiceDto())).ToList());
    }

    public async Task<ServiceResponse<List<ListOfInvoiceDto>>> FindByInvoiceNumberAsync(string receiptType, string invoiceNumber, Guid? invoiceId)
    {
        return Map(await invoiceRepository.FindByInvoiceNumberAsync(receiptType, invoiceNumber, invoiceId),
            invoices => invoices.Select(e => e.EntityToModel<ListOfInvoiceDto, Domain.ReportModels.Invoice>(new ListOfInvoiceDto())).ToList());
    }

    public Task<ServiceResponse<bool>> DeleteWithDetailsAsync(Guid id)
    {
        // The repository's task is returned as it is, with no await and no mapping.
        return invoiceRepository.DeleteWithDetailsAsync(id);
    }
}

/*
 * Stores stock documents, each a header with detail lines, through two repositories, and turns
 * approval and cancellation into stock transaction rows sent to a separate app service. Creating
 * saves the header first so its Id can be stamped on every detail line. Updating overwrites the
 * loaded header, then brings the stored lines in line with the input: lines missing from the input
 * are deleted, lines with an Id are updated, and lines with an empty Id are added. Approve and
 * Cancel write or reverse stock movements before saving the new status. Each method returns at the
 * first repository response that reports failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.StockDocuments;

/// <summary>
/// The base class is given the document repository, and this class keeps its own typed reference to
/// the same repository for the custom operations below.
/// </summary>
public class StockDocumentAppService : StockDocumentAppService<
    CreateStockDocumentInput, UpdateStockDocumentInput, StockDocumentDto>, IStockDocumentAppService
{
    /// <summary>
    /// Handles document headers and also supplies the next document number.
    /// </summary>
    private readonly IStockDocumentRepository stockDocumentRepository;
    /// <summary>
    /// Handles detail lines, which are always loaded by the owning document's Id rather than
    /// through the header entity.
    /// </summary>
    private readonly IStockDocumentDetailRepository stockDocumentDetailRepository;
    /// <summary>
    /// Receives the stock movement rows built when a document is approved or an approved document
    /// is cancelled.
    /// </summary>
    private readonly IStockTransactionDetailAppService stockTransactionDetailAppService;

    public StockDocumentAppService(
        IStockDocumentRepository stockDocumentRepository,
        IStockDocumentDetailRepository stockDocumentDetailRepository,
        IStockTransactionDetailAppService stockTransactionDetailAppService)
        : base(stockDocumentRepository)
    {
        this.stockDocumentRepository = stockDocumentRepository;
        this.stockDocumentDetailRepository = stockDocumentDetailRepository;
        this.stockTransactionDetailAppService = stockTransactionDetailAppService;
    }

    /// <summary>
    /// Saves the header, then all detail lines under the new header's Id, and returns the stored
    /// data mapped back into a create input. If the header save fails, the caller's own input comes
    /// back with the repository's status and messages.
    /// </summary>
    public async Task<ServiceResponse<CreateStockDocumentInput>> AddAsync(
        CreateStockDocumentInput dto,
        bool autoSave = true)
    {
        // A null input throws before any repository call is made.
        ArgumentNullException.ThrowIfNull(dto);

        StockDocumentEntity documentEntity = MapHeader(dto, new StockDocumentEntity());

        ServiceResponse<StockDocumentEntity> documentResponse = await this.stockDocumentRepository.AddAsync(documentEntity, autoSave);

        if (!documentResponse.IsSuccess || documentResponse.Data is null)
        {
            return MapResponse<StockDocumentEntity, CreateStockDocumentInput>(documentResponse, dto);
        }

        StockDocumentEntity savedDocument = documentResponse.Data;
        // Null details count as an empty list, so a document with only a header is accepted.
        var stockDocumentDetails = dto.StockDocumentDetails ?? new System.Collections.ObjectModel.ObservableCollection<StockDocumentDetailDto>();

        // Every line gets the saved header's Id, replacing any StockDocumentId the caller sent;
        // each line's own Id is passed through as given.
        var detailEntities = stockDocumentDetails
            .Select(detail => MapDetail(detail, savedDocument.Id))
            .ToList();

        var persistedDetails = new List<StockDocumentDetailEntity>();

        // With no lines, the detail repository is not called at all.
        if (detailEntities.Count > 0)
        {
            ServiceResponse<List<StockDocumentDetailEntity>> detailResponse = await this.stockDocumentDetailRepository.AddManyAsync(detailEntities, autoSave);

            // A failed line save returns here, and the header saved above stays as it is.
            if (!detailResponse.IsSuccess)
            {
                return MapResponse<List<StockDocumentDetailEntity>, CreateStockDocumentInput>(detailResponse, dto);
            }

            // If the repository returns no list, the entities that were sent are reported instead,
            // so the response still shows the lines.
            if (detailResponse.Data is not null)
            {
                persistedDetails.AddRange(detailResponse.Data);
            }
            else
            {
                persistedDetails.AddRange(detailEntities);
            }
        }

        // The status comes from the header save, and the data is rebuilt from the saved entities,
        // so generated Ids reach the caller.
        return MapResponse<StockDocumentEntity, CreateStockDocumentInput>(
            documentResponse,
            MapCreateDocument(savedDocument, persistedDetails));
    }

    /// <summary>
    /// Loads the header and then its lines in a separate query. A missing or failed header returns
    /// the repository status with no data.
    /// </summary>
    public async Task<ServiceResponse<StockDocumentDto>> GetByIdAsync(Guid id)
    {
        ServiceResponse<StockDocumentEntity> documentResponse = await this.stockDocumentRepository.GetByIdAsync(id);

        if (!documentResponse.IsSuccess || documentResponse.Data is null)
        {
            return MapResponse<StockDocumentEntity, StockDocumentDto>(documentResponse, null);
        }

        // Lines are queried by document Id and are not read from the header entity's own
        // collection.
        var details = await this.stockDocumentDetailRepository.GetByStockDocumentIdAsync(id);

        return MapResponse<StockDocumentEntity, StockDocumentDto>(
            documentResponse,
            MapDocument(documentResponse.Data, details));
    }

    /// <summary>
    /// Same flow as GetByIdAsync, but reads the header through the repository's ReadByIdAsync.
    /// </summary>
    public async Task<ServiceResponse<StockDocumentDto>> ReadByIdAsync(Guid id)
    {
        ServiceResponse<StockDocumentEntity> documentResponse = await this.stockDocumentRepository.ReadByIdAsync(id);

        if (!documentResponse.IsSuccess || documentResponse.Data is null)
        {
            return MapResponse<StockDocumentEntity, StockDocumentDto>(documentResponse, null);
        }

        var details = await this.stockDocumentDetailRepository.GetByStockDocumentIdAsync(id);

        return MapResponse<StockDocumentEntity, StockDocumentDto>(
            documentResponse,
            MapDocument(documentResponse.Data, details));
    }

    /// <summary>
    /// Replaces the header fields, then makes the stored lines match the input. Given stored lines
    /// A, B and C and input lines A, C and one with an empty Id: B is deleted, A and C are updated,
    /// and the new line is added.
    /// </summary>
    public async Task<ServiceResponse<UpdateStockDocumentInput>> UpdateAsync(
        Guid id,
        UpdateStockDocumentInput dto,
        bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The entity is loaded first so that MapHeader overwrites fields on the stored record.
        // MapHeader never sets Id, so the record keeps its identity.
        ServiceResponse<StockDocumentEntity> documentResponse = await this.stockDocumentRepository.GetByIdAsync(id);

        if (!documentResponse.IsSuccess || documentResponse.Data is null)
        {
            return MapResponse<StockDocumentEntity, UpdateStockDocumentInput>(documentResponse, dto);
        }

        StockDocumentEntity documentEntity = documentResponse.Data;
        MapHeader(dto, documentEntity);

        ServiceResponse<StockDocumentEntity> updateResponse = await this.stockDocumentRepository.UpdateAsync(id, documentEntity, autoSave);

        if (!updateResponse.IsSuccess || updateResponse.Data is null)
        {
            return MapResponse<StockDocumentEntity, UpdateStockDocumentInput>(updateResponse, dto);
        }

        // Stored lines are read after the header update, and they are the baseline for deciding
        // which lines to delete.
        var existingDetails = await this.stockDocumentDetailRepository.GetByStockDocumentIdAsync(id);
        var incomingDetails = dto.StockDocumentDetails ?? new System.Collections.ObjectModel.ObservableCollection<StockDocumentDetailDto>();

        // An empty Id marks a new line, so only non-empty Ids count as lines the caller wants to
        // keep.
        var incomingIds = incomingDetails
            .Where(detail => detail.Id != Guid.Empty)
            .Select(detail => detail.Id)
            .ToHashSet();

        // Any stored line whose Id is not in the input set is marked for deletion. If the input
        // list is empty, every stored line is deleted.
        var removedIds = existingDetails
            .Where(detail => !incomingIds.Contains(detail.Id))
            .Select(detail => detail.Id)
            .ToList();

        // Deletion runs before the updates and additions, and a failure here stops the sync before
        // any line is updated or added.
        if (removedIds.Count > 0)
        {
            ServiceResponse<bool> deleteResponse = await this.stockDocumentDetailRepository.DeleteManyAsync(removedIds, autoSave);

            if (!deleteResponse.IsSuccess)
            {
                return MapResponse<bool, UpdateStockDocumentInput>(deleteResponse, dto);
            }
        }

        var synchronizedDetails = new List<StockDocumentDetailEntity>();

        // Lines with an Id go to UpdateManyAsync even if that Id is not among the stored lines.
        // They are forced onto the route's document Id.
        var updatedDetails = incomingDetails
            .Where(detail => detail.Id != Guid.Empty)
            .Select(detail => MapDetail(detail, id))
            .ToList();

        if (updatedDetails.Count > 0)
        {
            ServiceResponse<List<StockDocumentDetailEntity>> updateDetailResponse = await this.stockDocumentDetailRepository.UpdateManyAsync(updatedDetails, autoSave);

            if (!updateDetailResponse.IsSuccess)
            {
                return MapResponse<List<StockDocumentDetailEntity>, UpdateStockDocumentInput>(updateDetailResponse, dto);
            }

            // Falls back to the entities that were sent when the repository returns no list, as in
            // AddAsync.
            if (updateDetailResponse.Data is not null)
            {
                synchronizedDetails.AddRange(updateDetailResponse.Data);
            }
            else
            {
                synchronizedDetails.AddRange(updatedDetails);
            }
        }

        // Lines with an empty Id are new. They are added after the updates, so the returned list
        // has updated lines first and added lines second.
        var addedDetails = incomingDetails
            .Where(detail => detail.Id == Guid.Empty)
            .Select(detail => MapDetail(detail, id))
            .ToList();

        if (addedDetails.Count > 0)
        {
            ServiceResponse<List<StockDocumentDetailEntity>> addDetailResponse = await this.stockDocumentDetailRepository.AddManyAsync(addedDetails, autoSave);

            if (!addDetailResponse.IsSuccess)
            {
                return MapResponse<List<StockDocumentDetailEntity>, UpdateStockDocumentInput>(addDetailResponse, dto);
            }

            if (addDetailResponse.Data is not null)
            {
                synchronizedDetails.AddRange(addDetailResponse.Data);
            }
            else
            {
                synchronizedDetails.AddRange(addedDetails);
            }
        }

        // The returned data is the updated header plus the updated and added lines; deleted lines
        // are left out.
        return MapResponse<StockDocumentEntity, UpdateStockDocumentInput>(
            updateResponse,
            MapUpdateDocument(updateResponse.Data, synchronizedDetails));
    }

    /// <summary>
    /// Copies header fields from a create input onto the target and returns the same target. Id is
    /// not copied, and both dates are taken from the caller as given.
    /// </summary>
    private static StockDocumentEntity MapHeader(CreateStockDocumentInput source, StockDocumentEntity target)
    {
        target.DocumentType = source.DocumentType;
        target.DocumentNumber = source.DocumentNumber;
        target.DocumentDate = source.DocumentDate;
        target.WarehouseId = source.WarehouseId;
        target.TargetWarehouseId = source.TargetWarehouseId;
        target.UserName = source.UserName;
        target.DocumentStatu = source.DocumentStatu;
        target.Remark = source.Remark;
        target.CreatedDate = source.CreatedDate;
        target.UpdatedDate = source.UpdatedDate;

        return target;
    }

    /// <summary>
    /// Same copy for the update input type, which needs its own overload because the two input
    /// types are separate.
    /// </summary>
    private static StockDocumentEntity MapHeader(UpdateStockDocumentInput source, StockDocumentEntity target)
    {
        target.DocumentType = source.DocumentType;
        target.DocumentNumber = source.DocumentNumber;
        target.DocumentDate = source.DocumentDate;
        target.WarehouseId = source.WarehouseId;
        target.TargetWarehouseId = source.TargetWarehouseId;
        target.UserName = source.UserName;
        target.DocumentStatu = source.DocumentStatu;
        target.Remark = source.Remark;
        target.CreatedDate = source.CreatedDate;
        target.UpdatedDate = source.UpdatedDate;

        return target;
    }

    /// <summary>
    /// Builds a detail entity linked to the given document Id instead of the StockDocumentId on the
    /// input.
    /// </summary>
    private static StockDocumentDetailEntity MapDetail(StockDocumentDetailDto source, Guid stockDocumentId)
    {
        return new StockDocumentDetailEntity
        {
            Id = source.Id,
            StockDocumentId = stockDocumentId,
            ProductId = source.ProductId,
            Quantity = source.Quantity,
            CountedQuantity = source.CountedQuantity,
            SystemQuantity = source.SystemQuantity,
            UnitPrice = source.UnitPrice,
            Remark = source.Remark,
        };
    }

    /// <summary>
    /// Reverse of the mapping above. The method group MapDetail used inside Select resolves to this
    /// entity-to-DTO overload.
    /// </summary>
    private static StockDocumentDetailDto MapDetail(StockDocumentDetailEntity source)
    {
        return new StockDocumentDetailDto
        {
            Id = source.Id,
            StockDocumentId = source.StockDocumentId,
            ProductId = source.ProductId,
            Quantity = source.Quantity,
            CountedQuantity = source.CountedQuantity,
            SystemQuantity = source.SystemQuantity,
            UnitPrice = source.UnitPrice,
            Remark = source.Remark,
        };
    }

    /// <summary>
    /// Builds the create-input echo of a stored header and its lines, including the stored Id.
    /// </summary>
    private static CreateStockDocumentInput MapCreateDocument(StockDocumentEntity source, IEnumerable<StockDocumentDetailEntity> details)
    {
        return new CreateStockDocumentInput
        {
            Id = source.Id,
            DocumentType = source.DocumentType,
            DocumentNumber = source.DocumentNumber,
            DocumentDate = source.DocumentDate,
            WarehouseId = source.WarehouseId,
            TargetWarehouseId = source.TargetWarehouseId,
            UserName = source.UserName,
            DocumentStatu = source.DocumentStatu,
            Remark = source.Remark,
            CreatedDate = source.CreatedDate,
            UpdatedDate = source.UpdatedDate,
            StockDocumentDetails = new System.Collections.ObjectModel.ObservableCollection<StockDocumentDetailDto>(
                details.Select(MapDetail)),
        };
    }

    /// <summary>
    /// Builds the update-input echo of a stored header and its synchronized lines.
    /// </summary>
    private static UpdateStockDocumentInput MapUpdateDocument(StockDocumentEntity source, IEnumerable<StockDocumentDetailEntity> details)
    {
        return new UpdateStockDocumentInput
        {
            Id = source.Id,
            DocumentType = source.DocumentType,
            DocumentNumber = source.DocumentNumber,
            DocumentDate = source.DocumentDate,
            WarehouseId = source.WarehouseId,
            TargetWarehouseId = source.TargetWarehouseId,
            UserName = source.UserName,
            DocumentStatu = source.DocumentStatu,
            Remark = source.Remark,
            CreatedDate = source.CreatedDate,
            UpdatedDate = source.UpdatedDate,
            StockDocumentDetails = new System.Collections.ObjectModel.ObservableCollection<StockDocumentDetailDto>(
                details.Select(MapDetail)),
        };
    }

    /// <summary>
    /// Builds the read DTO from a header and a line list supplied by the caller.
    /// </summary>
    private static StockDocumentDto MapDocument(StockDocumentEntity source, IEnumerable<StockDocumentDetailEntity> details)
    {
        return new StockDocumentDto
        {
            Id = source.Id,
            DocumentType = source.DocumentType,
            DocumentNumber = source.DocumentNumber,
            DocumentDate = source.DocumentDate,
            WarehouseId = source.WarehouseId,
            TargetWarehouseId = source.TargetWarehouseId,
            UserName = source.UserName,
            DocumentStatu = source.DocumentStatu,
            Remark = source.Remark,
            CreatedDate = source.CreatedDate,
            UpdatedDate = source.UpdatedDate,
            StockDocumentDetails = new System.Collections.ObjectModel.ObservableCollection<StockDocumentDetailDto>(
                details.Select(MapDetail)),
        };
    }

    /// <summary>
    /// Moves the status, messages, details and exception of a response of one type onto a response
    /// of another type, with new data attached. This lets a failure from any repository call be
    /// returned under the method's own result type.
    /// </summary>
    private static ServiceResponse<TDto> MapResponse<TSource, TDto>(ServiceResponse<TSource> response, TDto data)
    {
        return new ServiceResponse<TDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = data,
        };
    }

    /// <summary>
    /// Always reports success. An exception from the repository call is not wrapped and reaches the
    /// caller.
    /// </summary>
    public async Task<ServiceResponse<string>> GetNextDocumentNumberAsync(string documentType)
    {
        string nextNumber = await this.stockDocumentRepository.GetNextDocumentNumberAsync(documentType);
        return new ServiceResponse<string> { IsSuccess = true, Data = nextNumber };
    }

    /// <summary>
    /// Approves a Draft document by writing its stock movements and then saving the Approved
    /// status.
    /// </summary>
    public async Task<ServiceResponse<StockDocumentDto>> ApproveAsync(Guid id)
    {
        ServiceResponse<StockDocumentEntity> documentResponse = await this.stockDocumentRepository.GetByIdAsync(id);

        if (!documentResponse.IsSuccess || documentResponse.Data is null)
        {
            // A failed or missing load returns the repository status through the single-argument
            // MapDocument.
            return MapDocument(documentResponse);
        }

        StockDocumentEntity entity = documentResponse.Data;

        // The status check is an exact, case-sensitive string comparison, so only the literal
        // Draft can be approved.
        if (entity.DocumentStatu != "Draft")
        {
            return new ServiceResponse<StockDocumentDto>
            {
                IsSuccess = false,
                MessageKey = "StockDocument_OnlyDraftCanBeApproved",
            };
        }

        // Stoğa yaz
        entity.DocumentStatu = "Approved";
        // Local time is used here, while header dates otherwise come from the caller.
        entity.UpdatedDate = DateTime.Now;

        // Movements are built while the status is still in memory only. If they fail, UpdateAsync
        // is never called and the stored status stays Draft.
        ServiceResponse<bool> stockMovementResponse = await this.CreateStockMovementsAsync(entity);

        if (!stockMovementResponse.IsSuccess)
        {
            return new ServiceResponse<StockDocumentDto>
            {
                IsSuccess = false,
                Message = stockMovementResponse.Message,
                MessageKey = stockMovementResponse.MessageKey,
                Details = stockMovementResponse.Details,
                Exception = stockMovementResponse.Exception
            };
        }

        // The document is saved with the Approved status only after its movements are accepted.
        ServiceResponse<StockDocumentEntity> updateResponse = await this.stockDocumentRepository.UpdateAsync(id, entity, autoSave: true);

        return MapDocument(updateResponse);
    }

    /// <summary>
    /// Turns the document's stored lines into stock transaction rows based on DocumentType. With
    /// reverse set, entry and output are swapped so that an earlier posting is undone.
    /// </summary>
    private async Task<ServiceResponse<bool>> CreateStockMovementsAsync(StockDocumentEntity document, bool reverse = false)
    {
        var details = await this.stockDocumentDetailRepository.GetByStockDocumentIdAsync(document.Id);
        var movements = new List<CreateStockTransactionDetailInput>();

        foreach (StockDocumentDetailEntity detail in details)
        {
            decimal? inputQty = null;
            decimal? outputQty = null;

            // A document type outside these four cases sets neither quantity, so its lines produce
            // no movement.
            switch (document.DocumentType)
            {
                // A null Quantity leaves inputQty null, and that line is skipped by the check
                // below.
                case "MiscellaneousReceipt":
                    inputQty = detail.Quantity;
                    break;

                case "MiscellaneousIssue":
                    outputQty = detail.Quantity;
                    break;

                // A null quantity counts as 0. Counted 12 against system 10 gives diff 2, so 2 is
                // posted in; counted 7 against system 10 gives diff -3, so 3 is posted out; equal
                // counts post nothing.
                case "StockCount":
                    decimal diff = (detail.CountedQuantity ?? 0) - (detail.SystemQuantity ?? 0);
                    if (diff > 0) inputQty = diff;
                    else if (diff < 0) outputQty = -diff;
                    break;

                case "WarehouseTransfer":
                    // A line with no positive quantity, or a document with no target warehouse,
                    // posts nothing for the whole transfer. This keeps a transfer from having one
                    // side without the other.
                    if (detail.Quantity is null || detail.Quantity <= 0) continue;

                    if (document.TargetWarehouseId is null) continue;

                    // Kaynak depo: Çıkış
                    movements.Add(CreateMovement(
                        document,
                        detail,
                        entry: reverse ? detail.Quantity : null,
                        output: reverse ? null : detail.Quantity,
                        warehouseId: document.WarehouseId));

                    // Hedef depo: Giriş
                    movements.Add(CreateMovement(
                        document,
                        detail,
                        entry: reverse ? null : detail.Quantity,
                        output: reverse ? detail.Quantity : null,
                        warehouseId: document.TargetWarehouseId));
                    
                    // The transfer has already added its two rows, so it skips the single-row add
                    // below.
                    continue;
            }

            if (inputQty.HasValue || outputQty.HasValue)
            {
                // Reversal swaps the two sides. A receipt of 5 becomes an output of 5, and a count
                // gain of 2 becomes a loss of 2.
                if (reverse)
                {
                    (inputQty, outputQty) = (outputQty, inputQty);
                }
                // Non-transfer movements always post against the document's source warehouse.
                movements.Add(CreateMovement(document, detail, inputQty, outputQty, document.WarehouseId));
            }
        }

        // When there are no movements, the method reports success without calling the stock
        // service.
        if (movements.Count == 0)
        {
            return new ServiceResponse<bool> { IsSuccess = true, Data = true };
        }

        // Movements are always submitted with autoSave true, whatever the caller of the
        // surrounding operation chose.
        var response = await  this.stockTransactionDetailAppService.AddManyAsync(movements, true);

        // Data mirrors IsSuccess, and the messages are copied so that callers can pass them on
        // unchanged.
        return new ServiceResponse<bool> { IsSuccess = response.IsSuccess, Message = response.Message, MessageKey = response.MessageKey, Details = response.Details, Exception = response.Exception, Data = response.IsSuccess 
        };
    }

    /// <summary>
    /// Builds one stock row. A missing document date falls back to the current local time, and the
    /// document number is stored as the row's Remark.
    /// </summary>
    private static CreateStockTransactionDetailInput CreateMovement(
        StockDocumentEntity document,
        StockDocumentDetailEntity detail,
        decimal? entry,
        decimal? output,
        Guid? warehouseId)
    {
        return new CreateStockTransactionDetailInput
        {
            TransactionDate = document.DocumentDate ?? DateTime.Now,
            ProductId = detail.ProductId,
            UserName = document.UserName,
            UnitPrice = detail.UnitPrice,
            Entry = entry,
            Output = output,
            WarehouseId = warehouseId,
            Remark = document.DocumentNumber,
        };
    }

    /// <summary>
    /// Cancels a document in any status except Cancelled. Stock movements are reversed only when
    /// the document was Approved, so a cancelled Draft posts nothing.
    /// </summary>
    public async Task<ServiceResponse<StockDocumentDto>> CancelAsync(Guid id)
    {
        ServiceResponse<StockDocumentEntity> documentResponse = await this.stockDocumentRepository.GetByIdAsync(id);

        if (!documentResponse.IsSuccess || documentResponse.Data is null)
        {
            return MapDocument(documentResponse);
        }

        StockDocumentEntity entity = documentResponse.Data;

        // Cancelling a second time is rejected, so an approved document's movements are reversed
        // at most once through this method.
        if (entity.DocumentStatu == "Cancelled")
        {
            return new ServiceResponse<StockDocumentDto>
            {
                IsSuccess = false,
                MessageKey = "StockDocument_AlreadyCancelled"
            };
        }

        // The previous status has to be read before it is overwritten on the next lines, because
        // that status decides whether a reversal is needed.
        bool wasApproved = entity.DocumentStatu == "Approved";

        entity.DocumentStatu = "Cancelled";
        entity.UpdatedDate = DateTime.Now;

        if (wasApproved)
        {
            // Reversal reads the document's stored lines again, so lines changed after approval
            // are reversed at their current values.
            ServiceResponse<bool> reverseResponse = await this.CreateStockMovementsAsync(entity, true);

            // If the reversal fails, the Cancelled status is not saved.
            if (!reverseResponse.IsSuccess)
            {
                return new ServiceResponse<StockDocumentDto>
                {
                    IsSuccess = false,
                    Message = reverseResponse.Message,
                    MessageKey = reverseResponse.MessageKey,
                    Details = reverseResponse.Details,
                    Exception = reverseResponse.Exception
                };
            }
        }

        ServiceResponse<StockDocumentEntity> updateResponse = await this.stockDocumentRepository.UpdateAsync(id, entity, autoSave: true);

        return MapDocument(updateResponse);
    }

    /// <summary>
    /// Unlike GetByIdAsync, this overload takes the lines from the entity's own
    /// StockDocumentDetails collection and does not query them. A null collection yields an empty
    /// list.
    /// </summary>
    private static ServiceResponse<StockDocumentDto> MapDocument(ServiceResponse<StockDocumentEntity> response)
    {
        return new ServiceResponse<StockDocumentDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null
                ? null
                : MapDocument(response.Data, response.Data.StockDocumentDetails ?? new System.Collections.Generic.List<StockDocumentDetailEntity>())
        };
    }
}

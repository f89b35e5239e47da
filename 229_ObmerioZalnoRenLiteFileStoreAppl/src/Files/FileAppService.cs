/*
 * Serves file queries by passing each request to the injected file repository and repackaging its
 * result. Success flag, message, message key, details and exception are copied across unchanged,
 * and only the payload is turned into DTOs through EntityToModel. Create, update and other common
 * operations come from the generic base class, which receives the same repository.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Files;

public class FileAppService : FileAppService<
    CreateFileInput,
    UpdateFileInput,
    FileDto>,
    IFileAppService
{
    /// <summary>
    /// Kept alongside the copy handed to the base class so the file-specific repository methods can
    /// be called here.
    /// </summary>
    private readonly IFileRepository fileRepository;

    public FileAppService(IFileRepository fileRepository) : base(fileRepository)
    {
        this.fileRepository = fileRepository;
    }

    #region DetailList

    /// <summary>
    ///  Get detail list async by data source request
    /// </summary>
    /// <param name="dataSourceRequest"></param>
    /// <returns></returns>
    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));

        var result = await fileRepository.GetDetailListAsync(dataSourceRequest);

        // A null repository payload stays null rather than becoming an empty result. Otherwise
        // each row is cast to ListOfFile, which throws if a row has another type, and mapped to a
        // FileDto. Total is copied from the repository so paging counts still match.
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = result.IsSuccess,
            Message = result.Message,
            MessageKey = result.MessageKey,
            Details = result.Details,
            Exception = result.Exception,
            Data = result.Data == null ? null : new DataSourceResult
            {
                Data = result.Data.Data.Cast<Domain.ReportModels.ListOfFile>()
                    .Select(e => e.EntityToModel(new FileDto()))
                    .ToList(),
                Total = result.Data.Total
            }
        };
    }

    /// <summary>
    ///  Get detail list async as report items
    /// </summary>
    /// <returns></returns>
    public async Task<ServiceResponse<List<Contracts.ReportDtos.FileReportDto>>> GetDetailListAsync()
    {
        var result = await fileRepository.GetDetailListAsync();

        // The null-conditional leaves the list null when the repository returned no data, instead
        // of throwing.
        List<Contracts.ReportDtos.FileReportDto>? res = result.Data?
            .Select(e => e.EntityToModel(new Contracts.ReportDtos.FileReportDto()))
            .ToList();

        return new ServiceResponse<List<Contracts.ReportDtos.FileReportDto>>
        {
            IsSuccess = result.IsSuccess,
            Message = result.Message,
            MessageKey = result.MessageKey,
            Details = result.Details,
            Exception = result.Exception,
            Data = res
        };
    }

    #endregion

    #region List

    /// <summary>
    /// Get list of entities asynchronously based on a filter predicate.
    /// </summary>
    /// <param name="predicate">
    /// LINQ predicate expression used to filter the entities on the DTO.
    /// </param>
    /// <returns>
    /// A service response containing the filtered list of DTOs.
    /// </returns>
    public async Task<ServiceResponse<List<FileDto>>> GetDetailListAsync(
        System.Linq.Expressions.Expression<Func<FileDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));

        // The predicate runs in memory after every file is loaded and mapped, so it filters on DTO
        // properties rather than in the data store.
        var compiled = predicate.Compile();

        var result = await fileRepository.GetAllAsync();

        return new ServiceResponse<List<FileDto>>
        {
            IsSuccess = result.IsSuccess,
            Message = result.Message,
            MessageKey = result.MessageKey,
            Details = result.Details,
            Exception = result.Exception,
            Data = result.Data?.Select(e => e.EntityToModel(new FileDto())).Where(compiled).ToList()
        };
    }

    #endregion

    #region Give Aways

    public async Task<ServiceResponse<FileDto>> GetByReferenceIdAsync(Guid? referenceId, Guid? fileGroupId)
    {
        // Both ids are passed through exactly as given, nulls included; how a null id is matched
        // is left to the repository.
        var result = await fileRepository.GetByReferenceIdAsync(referenceId, fileGroupId);

        return new ServiceResponse<FileDto>
        {
            IsSuccess = result.IsSuccess,
            Message = result.Message,
            MessageKey = result.MessageKey,
            Details = result.Details,
            Exception = result.Exception,
            Data = result.Data == null ? null : result.Data.EntityToModel(new FileDto())
        };
    }

    #endregion
}

/*
 * File service contract that extends the generic file CRUD service. It adds detail lists three
 * ways: paged by a DataSourceRequest, in full as report DTOs, and filtered by a predicate. It also
 * adds a lookup by reference id and group, each result wrapped in ServiceResponse.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Telerik.DataSource;
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;

public interface IFileAppService : IFileAppService<CreateFileInput, UpdateFileInput, FileDto, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    Task<ServiceResponse<List<FileReportDto>>> GetDetailListAsync();
    Task<ServiceResponse<List<FileDto>>> GetDetailListAsync(Expression<Func<FileDto, bool>> predicate);

    /// <summary>
    /// Both keys are nullable.
    /// </summary>
    Task<ServiceResponse<FileDto>> GetByReferenceIdAsync(Guid? referenceId, Guid? fileGroupId);
}

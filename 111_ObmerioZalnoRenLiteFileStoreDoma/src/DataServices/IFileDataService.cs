/*
 * Declares the file data-service contract: Guid-keyed generic and list operations from the two
 * base interfaces, plus detail queries driven by a Telerik grid request or a predicate, and a
 * lookup by reference.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using System.Threading.Tasks;
using Telerik.DataSource;
using System.Collections.Generic;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.ReportModels;
using System;
using System.Linq.Expressions;

namespace Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices
{
    public interface IFileDataService : IDataService<FileEntity, Guid>, IListDataService<FileEntity, Guid>
    {
         Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
        /// <summary>
        /// Returns flattened ListOfFile report rows rather than entities.
        /// </summary>
        Task<ServiceResponse<List<ListOfFile>>> GetDetailListAsync();
        /// <summary>
        /// The predicate is an expression tree, so an implementation can translate it into a query.
        /// </summary>
        Task<ServiceResponse<List<FileEntity>>> GetDetailListAsync(Expression<Func<FileEntity, bool>> predicate);
        Task<ServiceResponse<FileEntity>> GetByReferenceIdAsync(Guid? referenceId, Guid? fileGroupId);
    }
}

/*
 * Existence checks shared by list services, given either a filter string or Telerik filter
 * descriptors, whose overload is obsolete.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.Core.Data;

public interface IListBaseAppService : IBaseAppService
{
    Task<ServiceResponse<bool>> AnyAsync(string filter);

    [System.Obsolete("Use AnyAsync(string) or a predicate-based overload to avoid Telerik.DataSource dependency.")]
    Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors);
}

/*
 * Describes the FileGroups.GroupType column by mapping each stored group type code to its current
 * localized display name, taken from FileGroupTypeManager. The answer is built synchronously and
 * returned as an already completed task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;

public class FileGroupsColumnInfoDescriptorService : IColumnInfoDescriptorService
{
    public Task<IReadOnlyList<IColumnInfoDescriptor>> GetColumnInfoDescriptorsAsync()
	{
		var manager = HostManager.GetRequiredService<FileGroupTypeManager>();
        return Task.FromResult<IReadOnlyList<IColumnInfoDescriptor>>(
            new[]
            {
                new ColumnInfoDescriptor()
                {
                    TableName = "FileGroups",
                    ColumnName = "GroupType",
					ValueTranslations = manager.FileGroupTypes.ToDictionary(v => v.Code, v => (IReadOnlyList<string>)[v.DisplayName]),
                },
            });
	}
}

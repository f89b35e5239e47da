using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Core.Services;

namespace Obmerio.ZalnoRen.Reports.Reports;

/// <summary>
/// Report screens read the templates through the shared cache ("FileGroups" and "Files",
/// FileMetadataCache); reloading those two entries makes newly stored templates visible.
/// </summary>
public class ReportsProvider : IReportsProvider
{
    public async Task ReloadTemplatesFromStorageAsync()
    {
        await DynamicCache.Instance.ReLoad("FileGroups");
        await DynamicCache.Instance.ReLoad("Files");
    }
}

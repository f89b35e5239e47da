namespace Obmerio.ZalnoRen.Lite.Core.Services;

/// <summary>
/// The report templates the program prints with, as stored in the FileStore's "ReportTemplates" group.
/// </summary>
public interface IReportsProvider
{
    /// <summary>
    /// Reads the stored templates again, e.g. after a report package has been installed.
    /// </summary>
    Task ReloadTemplatesFromStorageAsync();
}

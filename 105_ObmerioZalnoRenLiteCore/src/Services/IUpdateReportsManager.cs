using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Core.Services;

/// <summary>
/// Installs the bundled report templates into the file store; progress is reported per report.
/// </summary>
public interface IUpdateReportsManager : IExecuteAsync
{
    Task ExecuteAsync(Action<SeedDataProgress>? progress);
}

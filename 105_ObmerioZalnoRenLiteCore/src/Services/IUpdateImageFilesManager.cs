using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Core.Services;

/// <summary>
/// Fills in the missing thumbnails of stored image files.
/// </summary>
public interface IUpdateImageFilesManager : IExecuteAsync
{
}

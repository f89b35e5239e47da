using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Core.Common;

/// <summary>
/// Reports, one message per cache, while the lookup caches load.
/// </summary>
public interface ICacheLoadingProgress
{
    event EventHandler<TextEventArgs> LoadingStatusChanged;
}

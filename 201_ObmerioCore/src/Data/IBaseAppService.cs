namespace Obmerio.Core.Data;

/// <summary>
/// Common marker of application services, so list screens can take any of them.
/// </summary>
public interface IBaseAppService
{
}

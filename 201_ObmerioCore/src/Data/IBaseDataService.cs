namespace Obmerio.Core.Data;

/// <summary>
/// Common marker of entity data services, so list screens can take any of them.
/// </summary>
public interface IBaseDataService
{
}

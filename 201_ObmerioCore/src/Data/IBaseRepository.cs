namespace Obmerio.Core.Data;

/// <summary>
/// Common marker of repositories, so list screens can take any of them.
/// </summary>
public interface IBaseRepository
{
}

/*
 * Contract returning a resource's raw bytes for a resource path.
 */
namespace Obmerio.Core.Data;

public interface IApplicationResourceService
{

    public byte[] GetResource(string resourcePath);
}

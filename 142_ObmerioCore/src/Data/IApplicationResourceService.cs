/*
 * Declares a lookup that returns an application resource's bytes by its path.
 */
using System.Collections.Concurrent;

namespace Obmerio.Core.Data
{
    public interface IApplicationResourceService
    {
        byte[] GetResource(string resourcePath);
    }
}

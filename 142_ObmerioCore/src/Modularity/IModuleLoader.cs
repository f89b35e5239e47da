using Autofac;
using Autofac.Core;
using System.Collections.Generic;

namespace Obmerio.Core.Modularity
{
    /// <summary>
    /// Modül yükleme arayüzü.
    /// </summary>
    public interface IModuleLoader
    {
        /// <summary>
        /// Yüklenecek modülleri döndür.
        /// </summary>
        IEnumerable<IModule> GetModules();

        /// <summary>
        /// Modülleri yükle.
        /// </summary>
        void Load(ContainerBuilder builder);
    }
}

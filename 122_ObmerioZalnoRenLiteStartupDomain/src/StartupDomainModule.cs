/*
 * Autofac module for the startup domain layer; its empty Load registers no services with the
 * container.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Startup.Domain
{
    /// <summary>
    /// 启动应用领域层模块
    /// </summary>
    public class StartupDomainModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
        }
    }
}

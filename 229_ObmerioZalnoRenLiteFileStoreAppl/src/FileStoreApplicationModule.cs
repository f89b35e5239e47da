/*
 * Autofac module that wires up the file store application layer. It first pulls in the contracts
 * module's registrations, then maps each application service interface to its concrete class.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Application.FileGroups;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Files;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application;
public class FileStoreApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterModule<FileStoreApplicationContractsModule>();

        // Register concrete application services
        builder.RegisterType<FileGroupAppService>()
            .As<IFileGroupAppService>()
            .InstancePerDependency();

        // InstancePerDependency gives each resolution its own service instance, so no instance is
        // shared between consumers.
        builder.RegisterType<FileAppService>()
            .As<IFileAppService>()
            .InstancePerDependency();
    }
}

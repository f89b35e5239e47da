/*
 * Autofac module whose empty Load override registers no services in the container.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.Application.Contracts;

public class DatabaseImporterApplicationContractsModule: Module
{
    protected override void Load(ContainerBuilder builder)
    {

    }
}

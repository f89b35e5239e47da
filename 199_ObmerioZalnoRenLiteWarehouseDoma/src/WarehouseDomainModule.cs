/*
 * Autofac module whose empty Load adds no registrations to the container.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Domain;

public class WarehouseDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}

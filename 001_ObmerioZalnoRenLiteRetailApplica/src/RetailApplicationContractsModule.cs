/*
 * Autofac module whose Load registers nothing with the container builder.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Retail.Application.Contracts;

public class RetailApplicationContractsModule:Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}

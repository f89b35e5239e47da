/*
 * Autofac module for the stock domain; registers no services.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain;

public class StockDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}

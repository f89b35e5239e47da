/*
 * Autofac module for the product domain; its Load adds no registrations.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Product.Domain;

public class ProductDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}

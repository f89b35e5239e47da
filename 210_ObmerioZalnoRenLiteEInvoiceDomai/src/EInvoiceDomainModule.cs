/*
 * Autofac module for the e-invoice domain; its Load registers nothing.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Domain;

public class EInvoiceDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
      
    }
}

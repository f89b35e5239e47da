/*
 * Autofac module for the installment domain; its Load adds nothing to the container builder.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain;

public class InstallmentDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}

/*
 * Autofac module for this assembly; its Load registers nothing.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

public class EntityFrameworkCoreAbstractionsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}

/*
 * Autofac module for this contracts assembly; its Load registers nothing.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts;
public class AnalyzesApplicationContractsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}

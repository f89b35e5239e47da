/*
 * Autofac module whose Load method is empty, so loading it adds no registrations to the container.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain;

public class AnalyzesDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {

    }
}

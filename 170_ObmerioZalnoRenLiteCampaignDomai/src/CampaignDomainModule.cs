/*
 * Autofac module for the campaign domain; its Load registers no services.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain;

public class CampaignDomainModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}

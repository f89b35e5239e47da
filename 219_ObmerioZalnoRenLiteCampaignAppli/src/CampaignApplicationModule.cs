/*
 * Wires the campaign application layer into an Autofac container by loading the contracts module
 * and then mapping each campaign application service class to its service interface. Callers
 * resolve the interfaces, so swapping an implementation only means changing the matching
 * registration here. All eight registrations use the same per-dependency lifetime.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignBundleItems;
using Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignConditions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignCoupons;
using Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignGiftProducts;
using Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignScopes;
using Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignCoupons;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignGiftProducts;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application
{
    /// <summary>
    /// Autofac calls Load when this module is registered on a ContainerBuilder, before the
    /// container is built.
    /// </summary>
    public class CampaignApplicationModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Registering the nested module runs its Load against this same builder, so its
            // registrations join the container alongside the services below.
            builder.RegisterModule<CampaignApplicationContractsModule>();

            // InstancePerDependency gives every resolution, including each constructor injection,
            // its own new instance, so no service state is shared between consumers.
            builder.RegisterType<CampaignAppService>()
                .As<ICampaignAppService>()
                .InstancePerDependency();

            builder.RegisterType<CampaignActionAppService>()
                .As<ICampaignActionAppService>()
                .InstancePerDependency();

            builder.RegisterType<CampaignBundleItemAppService>()
                .As<ICampaignBundleItemAppService>()
                .InstancePerDependency();

            builder.RegisterType<CampaignConditionAppService>()
                .As<ICampaignConditionAppService>()
                .InstancePerDependency();

            builder.RegisterType<CampaignScopeAppService>()
                .As<ICampaignScopeAppService>()
                .InstancePerDependency();

            builder.RegisterType<CampaignUsageAppService>()
                .As<ICampaignUsageAppService>()
                .InstancePerDependency();

            // Resolving ICampaignCouponAppService yields CampaignCouponAppService under the same
            // per-dependency lifetime as the services above.
            builder.RegisterType<CampaignCouponAppService>()
                .As<ICampaignCouponAppService>()
                .InstancePerDependency();

            builder.RegisterType<CampaignGiftProductAppService>()
                .As<ICampaignGiftProductAppService>()
                .InstancePerDependency();
        }
    }
}

/*
 * Registers the campaign lookup managers with an Autofac container so each one can be reached in
 * three ways: as one of many IManagerLoader services, as its own concrete type, or by its class
 * name as a keyed IManagerLoader. Every registration is SingleInstance, so all three routes give
 * back one shared object per container. That object's constructor, which subscribes to culture
 * changes, therefore runs once. Autofac calls Load when the module is added to a ContainerBuilder,
 * so these managers exist only in containers built with this module.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts
{
    public class CampaignApplicationContractsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // The same pattern is repeated for all thirteen managers. The unnamed
            // As<IManagerLoader>() adds the manager to IEnumerable<IManagerLoader>. As<T>() allows
            // constructor injection of the concrete type. Named uses nameof, so the key follows
            // the class name, e.g. ResolveNamed<IManagerLoader>("CampaignStatuManager").
            builder.RegisterType<CampaignStatuManager>()
              .As<IManagerLoader>()
              .As<CampaignStatuManager>()
              .Named<IManagerLoader>(nameof(CampaignStatuManager))
              .SingleInstance();

            builder.RegisterType<CampaignTypeManager>()
              .As<IManagerLoader>()
              .As<CampaignTypeManager>()
              .Named<IManagerLoader>(nameof(CampaignTypeManager))
              .SingleInstance();

            builder.RegisterType<CampaignCombinationBehaviorManager>()
              .As<IManagerLoader>()
              .As<CampaignCombinationBehaviorManager>()
              .Named<IManagerLoader>(nameof(CampaignCombinationBehaviorManager))
              .SingleInstance();

            builder.RegisterType<CampaignApplicationCountModeManager>()
              .As<IManagerLoader>()
              .As<CampaignApplicationCountModeManager>()
              .Named<IManagerLoader>(nameof(CampaignApplicationCountModeManager))
              .SingleInstance();

            builder.RegisterType<CampaignScopeTypeManager>()
              .As<IManagerLoader>()
              .As<CampaignScopeTypeManager>()
              .Named<IManagerLoader>(nameof(CampaignScopeTypeManager))
              .SingleInstance();

            builder.RegisterType<CampaignConditionTypeManager>()
              .As<IManagerLoader>()
              .As<CampaignConditionTypeManager>()
              .Named<IManagerLoader>(nameof(CampaignConditionTypeManager))
              .SingleInstance();

            builder.RegisterType<CampaignDayOfWeekManager>()
              .As<IManagerLoader>()
              .As<CampaignDayOfWeekManager>()
              .Named<IManagerLoader>(nameof(CampaignDayOfWeekManager))
              .SingleInstance();

            builder.RegisterType<CampaignActionTypeManager>()
              .As<IManagerLoader>()
              .As<CampaignActionTypeManager>()
              .Named<IManagerLoader>(nameof(CampaignActionTypeManager))
              .SingleInstance();

            builder.RegisterType<CampaignTargetLevelManager>()
              .As<IManagerLoader>()
              .As<CampaignTargetLevelManager>()
              .Named<IManagerLoader>(nameof(CampaignTargetLevelManager))
              .SingleInstance();

            builder.RegisterType<CampaignOperatorManager>()
              .As<IManagerLoader>()
              .As<CampaignOperatorManager>()
              .Named<IManagerLoader>(nameof(CampaignOperatorManager))
              .SingleInstance();

            builder.RegisterType<CampaignIncludeOrExcludeManager>()
              .As<IManagerLoader>()
              .As<CampaignIncludeOrExcludeManager>()
              .Named<IManagerLoader>(nameof(CampaignIncludeOrExcludeManager))
              .SingleInstance();

            builder.RegisterType<CampaignSalesChannelManager>()
              .As<IManagerLoader>()
              .As<CampaignSalesChannelManager>()
              .Named<IManagerLoader>(nameof(CampaignSalesChannelManager))
              .SingleInstance();

            // This is the last unnamed IManagerLoader registration, so it is the one Autofac
            // returns when a single IManagerLoader is resolved, because the latest registration
            // wins. Adding another registration after it changes that result.
            builder.RegisterType<CampaignRoundingRuleManager>()
              .As<IManagerLoader>()
              .As<CampaignRoundingRuleManager>()
              .Named<IManagerLoader>(nameof(CampaignRoundingRuleManager))
              .SingleInstance();
        }
    }
}

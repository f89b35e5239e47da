/*
 * Registers the campaign persistence layer with an Autofac container: seven Entity Framework
 * repositories and two services. Each repository is exposed three ways: as the generic repository
 * for its entity type with a Guid key, as its own specific interface, and as an
 * IListBaseRepository registered under a name. Every registration is InstancePerDependency, so
 * each resolution or injection gets a new object. Load runs when this module is registered with a
 * ContainerBuilder.
 */
using System;
using Autofac;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Repositories;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore;

public class CampaignEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // All seven repositories share the IListBaseRepository service type, so the name is the
        // only thing that tells them apart. The name comes from nameof, so renaming a class also
        // changes the string that callers must resolve by.
        builder.RegisterType<EfCampaignRepository>()
            .As<IRepository<CampaignEntity, Guid>>()
            .As<ICampaignRepository>()
            .Named<IListBaseRepository>(nameof(EfCampaignRepository))
            .InstancePerDependency();
        
        builder.RegisterType<EfCampaignScopeRepository>()
            .As<IRepository<CampaignScopeEntity, Guid>>()
            .As<ICampaignScopeRepository>()
            .Named<IListBaseRepository>(nameof(EfCampaignScopeRepository))
            .InstancePerDependency();
        
        builder.RegisterType<EfCampaignConditionRepository>()
            .As<IRepository<CampaignConditionEntity, Guid>>()
            .As<ICampaignConditionRepository>()
            .Named<IListBaseRepository>(nameof(EfCampaignConditionRepository))
            .InstancePerDependency();
        
        builder.RegisterType<EfCampaignActionRepository>()
            .As<IRepository<CampaignActionEntity, Guid>>()
            .As<ICampaignActionRepository>()
            .Named<IListBaseRepository>(nameof(EfCampaignActionRepository))
            .InstancePerDependency();
        
        builder.RegisterType<EfCampaignBundleItemRepository>()
            .As<IRepository<CampaignBundleItemEntity, Guid>>()
            .As<ICampaignBundleItemRepository>()
            .Named<IListBaseRepository>(nameof(EfCampaignBundleItemRepository))
            .InstancePerDependency();
        
        builder.RegisterType<EfCampaignCouponRepository>()
            .As<IRepository<CampaignCouponEntity, Guid>>()
            .As<ICampaignCouponRepository>()
            .Named<IListBaseRepository>(nameof(EfCampaignCouponRepository))
            .InstancePerDependency();
        
        builder.RegisterType<EfCampaignUsageRepository>()
            .As<IRepository<CampaignUsageEntity, Guid>>()
            .As<ICampaignUsageRepository>()
            .Named<IListBaseRepository>(nameof(EfCampaignUsageRepository))
            .InstancePerDependency();
        
        // The two services are exposed only through their interfaces. Like the repositories, the
        // container never shares one of their instances between consumers.
        builder.RegisterType<CampaignCalculationService>()
            .As<ICampaignCalculationService>()
            .InstancePerDependency();

        builder.RegisterType<CampaignUsagePersistenceService>()
            .As<ICampaignUsagePersistenceService>()
            .InstancePerDependency();
    }
}

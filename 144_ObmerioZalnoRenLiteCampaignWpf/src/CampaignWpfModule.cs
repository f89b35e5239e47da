/*
 * Wires the campaign screens of the WPF layer into the application in three passes over largely
 * the same set of view models. It registers each one with the Autofac container, pairs each view
 * model type with the view control that displays it, and gives most of them a string key with
 * HostManager. The DataTemplateHelper and HostManager calls are static side effects of Load, so
 * they happen only when Autofac runs this module. Adding a new screen means adding its view model
 * to each of the three lists that should know about it, because nothing here derives one list from
 * another.
 */
using System;
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf;

/// <summary>
/// Autofac module whose only member is the Load override, the single place where the campaign
/// screens are wired up.
/// </summary>
public class CampaignWpfModule : Module
{
    /// <summary>
    /// Autofac builds the container only after modules have loaded, so the order of the
    /// RegisterType calls has no effect on resolution. The static calls below run one after another
    /// in the order listed.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency gives a new view model on every resolve, so two open screens of
        // the same kind never share one instance.
        builder.RegisterType<AddCampaignViewModel>().InstancePerDependency();
        builder.RegisterType<EditCampaignViewModel>().InstancePerDependency();
        builder.RegisterType<AddOrEditCampaignCompactViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCampaignViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCampaignCompactViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCampaignStandardViewModel>().InstancePerDependency();
        // Calling As<ISettingsViewModel> replaces the default registration under the concrete
        // type. This view model therefore resolves as ISettingsViewModel, either unnamed or by the
        // name "CampaignSettings", and not by its own type. The name is the same string used as
        // its HostManager key further down.
        builder.RegisterType<CampaignSettingsViewModel>().As<ISettingsViewModel>().Named<ISettingsViewModel>("CampaignSettings").InstancePerDependency();
        builder.RegisterType<AddCampaignScopeViewModel>().InstancePerDependency();
        builder.RegisterType<EditCampaignScopeViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCampaignScopeViewModel>().InstancePerDependency();
        builder.RegisterType<AddCampaignConditionViewModel>().InstancePerDependency();
        builder.RegisterType<EditCampaignConditionViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCampaignConditionViewModel>().InstancePerDependency();
        builder.RegisterType<AddCampaignActionViewModel>().InstancePerDependency();
        builder.RegisterType<EditCampaignActionViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCampaignActionViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCampaignUsageViewModel>().InstancePerDependency();
        builder.RegisterType<AddCampaignBundleItemViewModel>().InstancePerDependency();
        builder.RegisterType<EditCampaignBundleItemViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfCampaignBundleItemViewModel>().InstancePerDependency();

        // Each tuple pairs a view model type (first) with the view type that displays it (second);
        // swapping the two would pair a view with a view model. ListOfCampaignStandardViewModel
        // has no view of its own and reuses ListOfCampaign, so that view serves two view models.
        // The list is a collection expression passed in one call.
        DataTemplateHelper.RegisterDataTemplatesInCode([
            new Tuple<Type,Type>(typeof(ListOfCampaignViewModel), typeof(ListOfCampaign)),
            new Tuple<Type,Type>(typeof(ListOfCampaignCompactViewModel), typeof(ListOfCampaignCompact)),
            new Tuple<Type,Type>(typeof(ListOfCampaignStandardViewModel), typeof(ListOfCampaign)),
            new Tuple<Type,Type>(typeof(CampaignSettingsViewModel), typeof(CampaignSettingsView)),
            new Tuple<Type,Type>(typeof(AddCampaignViewModel), typeof(AddCampaign)),
            new Tuple<Type,Type>(typeof(EditCampaignViewModel), typeof(EditCampaign)),
            new Tuple<Type,Type>(typeof(AddOrEditCampaignCompactViewModel), typeof(AddOrEditCampaignCompact)),
            new Tuple<Type,Type>(typeof(ListOfCampaignScopeViewModel), typeof(ListOfCampaignScope)),
            new Tuple<Type,Type>(typeof(AddCampaignScopeViewModel), typeof(AddCampaignScope)),
            new Tuple<Type,Type>(typeof(EditCampaignScopeViewModel), typeof(EditCampaignScope)),
            new Tuple<Type,Type>(typeof(ListOfCampaignConditionViewModel), typeof(ListOfCampaignCondition)),
            new Tuple<Type,Type>(typeof(AddCampaignConditionViewModel), typeof(AddCampaignCondition)),
            new Tuple<Type,Type>(typeof(EditCampaignConditionViewModel), typeof(EditCampaignCondition)),
            new Tuple<Type,Type>(typeof(ListOfCampaignActionViewModel), typeof(ListOfCampaignAction)),
            new Tuple<Type,Type>(typeof(AddCampaignActionViewModel), typeof(AddCampaignAction)),
            new Tuple<Type,Type>(typeof(EditCampaignActionViewModel), typeof(EditCampaignAction)),
            new Tuple<Type,Type>(typeof(ListOfCampaignUsageViewModel), typeof(ListOfCampaignUsage)),
            new Tuple<Type,Type>(typeof(AddCampaignBundleItemViewModel), typeof(AddCampaignBundleItem)),
            new Tuple<Type,Type>(typeof(EditCampaignBundleItemViewModel), typeof(EditCampaignBundleItem)),
            new Tuple<Type,Type>(typeof(ListOfCampaignBundleItemViewModel), typeof(ListOfCampaignBundleItem))
        ]);

        // HostManager records a view model type under a plain string key. Neither the keys here
        // nor the strings that look them up are checked by the compiler, so a misspelt key only
        // fails when it is used.
        HostManager.RegisterViewModel(
            "AddCampaign",
            typeof(AddCampaignViewModel)
        );

        HostManager.RegisterViewModel(
            "EditCampaign",
            typeof(EditCampaignViewModel)
        );

        HostManager.RegisterViewModel(
            "AddOrEditCampaignCompact",
            typeof(AddOrEditCampaignCompactViewModel)
        );

        HostManager.RegisterViewModel(
            "ListOfCampaign",
            typeof(ListOfCampaignCompactViewModel)
        );

        HostManager.RegisterViewModel(
            "ListOfCampaignCompact",
            typeof(ListOfCampaignCompactViewModel)
        );

        HostManager.RegisterViewModel(
            "ListOfCampaignStandard",
            typeof(ListOfCampaignStandardViewModel)
        );

        HostManager.RegisterViewModel(
            "CampaignSettings",
            typeof(CampaignSettingsViewModel)
        );

        HostManager.RegisterViewModel(
            "AddCampaignScope",
            typeof(AddCampaignScopeViewModel)
        );

        HostManager.RegisterViewModel(
            "EditCampaignScope",
            typeof(EditCampaignScopeViewModel)
        );

        HostManager.RegisterViewModel(
            "ListOfCampaignScope",
            typeof(ListOfCampaignScopeViewModel)
        );

        HostManager.RegisterViewModel(
            "AddCampaignCondition",
            typeof(AddCampaignConditionViewModel)
        );

        HostManager.RegisterViewModel(
            "EditCampaignCondition",
            typeof(EditCampaignConditionViewModel)
        );

        HostManager.RegisterViewModel(
            "ListOfCampaignCondition",
            typeof(ListOfCampaignConditionViewModel)
        );

        HostManager.RegisterViewModel(
            "AddCampaignAction",
            typeof(AddCampaignActionViewModel)
        );

        HostManager.RegisterViewModel(
            "EditCampaignAction",
            typeof(EditCampaignActionViewModel)
        );

        HostManager.RegisterViewModel(
            "ListOfCampaignAction",
            typeof(ListOfCampaignActionViewModel)
        );

        // Usage has only a list key, with no Add or Edit key, in line with the Autofac
        // registrations above, which have no add or edit view model for it.
        HostManager.RegisterViewModel(
            "ListOfCampaignUsage",
            typeof(ListOfCampaignUsageViewModel)
        );

        // Bundle items get the same Add, Edit and ListOf trio of keys as scopes, conditions and
        // actions.
        HostManager.RegisterViewModel(
            "AddCampaignBundleItem",
            typeof(AddCampaignBundleItemViewModel)
        );

        HostManager.RegisterViewModel(
            "EditCampaignBundleItem",
            typeof(EditCampaignBundleItemViewModel)
        );

        HostManager.RegisterViewModel(
            "ListOfCampaignBundleItem",
            typeof(ListOfCampaignBundleItemViewModel)
        );

    }
}

/*
 * Registers the invoice screens with Autofac, pairs each view model with its WPF view, and
 * registers every view model under a string key with HostManager. All five view models are
 * per-dependency, so each resolve builds a fresh instance. The options and settings view models
 * are also exposed through their shared interfaces and under a name, so they can be resolved by
 * key among other such view models. The template and HostManager calls are static side effects
 * that run inside Load, not container registrations.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Invoice.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using System;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf
{
    public class InvoiceWpfModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ListOfInvoiceViewModel>().InstancePerDependency();
            builder.RegisterType<AddOrEditInvoiceViewModel>().InstancePerDependency();
            builder.RegisterType<CampaignAnalysisViewModel>().InstancePerDependency();

            // The name "InvoiceOptions" matches the HostManager key registered below, and the same
            // holds for "InvoiceSettings".
            builder.RegisterType<InvoiceOptionsViewModel>()
                .As<IOptionsViewModel>()
                .Named<IOptionsViewModel>("InvoiceOptions")
                .InstancePerDependency();

            builder.RegisterType<InvoiceSettingsViewModel>()
                .As<ISettingsViewModel>()
                .Named<ISettingsViewModel>("InvoiceSettings")
                .InstancePerDependency();

            // Each tuple maps a view model type to the view type that WPF uses to display it.
            DataTemplateHelper.RegisterDataTemplatesInCode([
                new Tuple<Type,Type>(typeof(ListOfInvoiceViewModel), typeof(ListOfInvoice)),
                new Tuple<Type, Type>(typeof(AddOrEditInvoiceViewModel), typeof(AddOrEditInvoice)),
                new Tuple<Type, Type>(typeof(CampaignAnalysisViewModel), typeof(CampaignAnalysisView)),
                new Tuple<Type, Type>(typeof(InvoiceOptionsViewModel), typeof(InvoiceOptionsView)),
                new Tuple<Type, Type>(typeof(InvoiceSettingsViewModel), typeof(InvoiceSettingsView))
            ]);

            // These keys are plain strings, so callers that look up a screen by key must use
            // exactly these spellings.
            HostManager.RegisterViewModel("ListOfInvoice", typeof(ListOfInvoiceViewModel));
            HostManager.RegisterViewModel("AddOrEditInvoice", typeof(AddOrEditInvoiceViewModel));
            HostManager.RegisterViewModel("CampaignAnalysis", typeof(CampaignAnalysisViewModel));
            HostManager.RegisterViewModel("InvoiceOptions", typeof(InvoiceOptionsViewModel));
            HostManager.RegisterViewModel("InvoiceSettings", typeof(InvoiceSettingsViewModel));
        }
    }
}

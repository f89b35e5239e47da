/*
 * Autofac module that registers the Analyzes and ZReports view models, pairs each with its view as
 * a data template built in code, and registers each with HostManager under a string key.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Analyzes.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Analyzes.Wpf.Views;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.Helpers;
using System;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Wpf
{
    public class AnalyzesWpfModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // InstancePerDependency gives each resolve a fresh view model, so opened views never
            // share view model state.
            builder.RegisterType<AnalyzesViewModel>().InstancePerDependency();
            builder.RegisterType<ZReportsViewModel>().InstancePerDependency();

            DataTemplateHelper.RegisterDataTemplatesInCode(
            [
                new Tuple<Type, Type>(typeof(AnalyzesViewModel), typeof(Views.Analyzes)),
                new Tuple<Type, Type>(typeof(ZReportsViewModel), typeof(ZReportsViewer))
            ]);

            HostManager.RegisterViewModel("Analyzes", typeof(AnalyzesViewModel));
            HostManager.RegisterViewModel("ZReports", typeof(ZReportsViewModel));

        }
    }
}

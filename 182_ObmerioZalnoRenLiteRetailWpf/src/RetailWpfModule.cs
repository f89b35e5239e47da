/*
 * Sets up the retail WPF screens inside an Autofac module. When Load runs, it adds the cash
 * drawer, customer display and barcode reader device modules, then registers three view models so
 * that every resolve creates a new instance. It then maps each view model to its view for data
 * templates and records the string keys HostManager uses to find them. The template and
 * HostManager calls run as side effects of Load, while the container is being built.
 */
using Autofac;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Devices.BarcodeReader;
using Obmerio.Devices.CashDrawer;
using Obmerio.Devices.CustomerDisplay;
using Obmerio.Devices.Generic.BarcodeReader;
using Obmerio.Devices.Generic.CashDrawer;
using Obmerio.Devices.Generic.CustomerDisplay;
using Obmerio.ZalnoRen.Lite.Retail.Wpf.Views;
using Obmerio.ZalnoRen.Lite.Retail.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Retail.Wpf
{
    public class RetailWpfModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterModule(new ObmerioDevicesCashDrawerModule());
            builder.RegisterModule(new ObmerioDevicesGenericCashDrawerModule());
            builder.RegisterModule(new ObmerioDevicesCustomerDisplayModule());
            builder.RegisterModule(new ObmerioDevicesGenericCustomerDisplayModule());
            builder.RegisterModule(new ObmerioDevicesBarcodeReaderModule());
            builder.RegisterModule(new ObmerioDevicesGenericBarcodeReaderModule());
            builder.RegisterType<RetailSalesViewModel>().InstancePerDependency();
            builder.RegisterType<RetailSalesProductGroupsViewModel>().InstancePerDependency();
            // The settings view model can be resolved as ISettingsViewModel or by the name
            // "RetailSettings". That name matches the HostManager key registered at the end of
            // Load.
            builder.RegisterType<RetailSettingsViewModel>().As<ISettingsViewModel>().Named<ISettingsViewModel>("RetailSettings").InstancePerDependency();

            // Each tuple pairs a view model type with the view type that displays it. A view model
            // that is missing here would have no view template.
            List<Tuple<Type, Type>> pairs = new List<Tuple<Type, Type>>
            {
                { new Tuple<Type, Type>(typeof(RetailSalesViewModel), typeof(RetailSalesView)) },
                { new Tuple<Type, Type>(typeof(RetailSalesProductGroupsViewModel), typeof(RetailSalesProductGroupsView)) },                
                { new Tuple<Type, Type>(typeof(RetailSettingsViewModel), typeof(RetailSettingsView)) }
            };
            // This runs during Load, once per module registration, and not when anything is
            // resolved.
            DataTemplateHelper.RegisterDataTemplatesInCode(pairs);

            HostManager.RegisterViewModel("RetailSales", typeof(RetailSalesViewModel));
            HostManager.RegisterViewModel("RetailSalesProductGroups", typeof(RetailSalesProductGroupsViewModel));

            HostManager.RegisterViewModel("RetailSettings", typeof(RetailSettingsViewModel));
        }
    }
}

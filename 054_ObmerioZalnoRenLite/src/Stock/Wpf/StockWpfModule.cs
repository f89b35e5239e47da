/*
 * Wires the stock screens into the application when Autofac loads this module. It registers six
 * transaction and transaction-detail view models and an options view model with the container,
 * pairs each view model type with its WPF view through DataTemplateHelper, and records each view
 * model under a string key with HostManager. The three lists have to stay in step: a view model
 * added to only one of them gets a container registration but no view pairing or no key from this
 * module.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Stock.Wpf.Views;
using Obmerio.ZalnoRen.Lite.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using System;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf;
public class StockWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency makes Autofac build a new view model on every resolve, so two open
        // screens never receive the same instance.
        builder.RegisterType<ListOfStockTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<AddStockTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<EditStockTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfStockTransactionDetailViewModel>().InstancePerDependency();
        builder.RegisterType<AddStockTransactionDetailViewModel>().InstancePerDependency();
        builder.RegisterType<EditStockTransactionDetailViewModel>().InstancePerDependency();

        // Because of As, the options view model is exposed only as IOptionsViewModel, both unnamed
        // and under "StockOptions", and this registration does not make it resolvable by its
        // concrete type.
        builder.RegisterType<StockOptionsViewModel>()
            .As<IOptionsViewModel>()
            .Named<IOptionsViewModel>("StockOptions")
            .InstancePerDependency();

        // Each tuple pairs a view model type (first item) with the view type used for it (second
        // item). These calls run once each time Load runs, not on each resolve.
        DataTemplateHelper.RegisterDataTemplatesInCode(new()
        {
            new Tuple<Type, Type>(typeof(ListOfStockTransactionViewModel), typeof(ListOfStockTransaction)),
            new Tuple<Type, Type>(typeof(AddStockTransactionViewModel), typeof(AddStockTransaction)),
            new Tuple<Type, Type>(typeof(EditStockTransactionViewModel), typeof(EditStockTransaction)),
            new Tuple<Type, Type>(typeof(ListOfStockTransactionDetailViewModel), typeof(ListOfStockTransactionDetail)),
            new Tuple<Type, Type>(typeof(AddStockTransactionDetailViewModel), typeof(AddStockTransactionDetail)),
            new Tuple<Type, Type>(typeof(EditStockTransactionDetailViewModel), typeof(EditStockTransactionDetail)),
            new Tuple<Type, Type>(typeof(StockOptionsViewModel), typeof(StockOptionsView))
        });

        // These keys are the same strings the detail list view model uses for the views it opens,
        // for example "AddStockTransactionDetail".
        HostManager.RegisterViewModel("ListOfStockTransaction", typeof(ListOfStockTransactionViewModel));
        HostManager.RegisterViewModel("AddStockTransaction", typeof(AddStockTransactionViewModel));
        HostManager.RegisterViewModel("EditStockTransaction", typeof(EditStockTransactionViewModel));
        HostManager.RegisterViewModel("ListOfStockTransactionDetail", typeof(ListOfStockTransactionDetailViewModel));
        HostManager.RegisterViewModel("AddStockTransactionDetail", typeof(AddStockTransactionDetailViewModel));
        HostManager.RegisterViewModel("EditStockTransactionDetail", typeof(EditStockTransactionDetailViewModel));
        HostManager.RegisterViewModel("StockOptions", typeof(StockOptionsViewModel));
    }
}

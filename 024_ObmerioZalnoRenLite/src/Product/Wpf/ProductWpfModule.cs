/*
 * Wires the product WPF screens into the app in three steps that Load runs in order: Autofac
 * registrations for the view models, code-built data templates pairing each view model type with
 * its view, and HostManager entries mapping a string key to a view model type. The same nine view
 * model types appear in all three lists, so a new screen needs an entry in each. The template and
 * HostManager calls are static side effects made while Load runs, not when a view model is
 * resolved.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Product.Shared.Wpf;
using Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Wpf.Views;
using Obmerio.ZalnoRen.Lite.Views;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf;

/// <summary>
/// Autofac module for applying product WPF dependencies to project
/// </summary>
public class ProductWpfModule : Module
{
    /// <summary>
    /// Registers new types to the builder.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        // The shared product WPF registrations go into the same builder before the ones below.
        builder.RegisterModule<ProductSharedWpfModule>();
        
        // Register ViewModels for each entity type
        builder.RegisterType<AddOrEditProductViewModel>().InstancePerDependency();
        builder.RegisterType<AddOrEditProductGroupViewModel>().InstancePerDependency();
        builder.RegisterType<AddOrEditProductBrandViewModel>().InstancePerDependency();
        
        // InstancePerDependency makes every resolve build a fresh instance, so two separately
        // resolved screens never share view model state.
        builder.RegisterType<ListOfProductViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfProductGroupViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfProductBrandViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfProductTransactionViewModel>().InstancePerDependency();

        // Registering both as the interface and under a name lets a caller pick this
        // implementation by the key "ProductOptions".
        builder.RegisterType<ProductOptionsViewModel>().As<IOptionsViewModel>().Named<IOptionsViewModel>("ProductOptions").InstancePerDependency();
        builder.RegisterType<ProductSettingsViewModel>().As<ISettingsViewModel>().Named<ISettingsViewModel>("ProductSettings").InstancePerDependency();        

        // Register UI components and templates
        var dataTemplates = new List<Tuple<Type, Type>>(9)
        {
            // List views
            new (typeof(ListOfProductViewModel), typeof(ListOfProduct)),
            new (typeof(ListOfProductGroupViewModel), typeof(ListOfProductGroup)),
            new (typeof(ListOfProductBrandViewModel), typeof(ListOfProductBrand)),
            new (typeof(ListOfProductTransactionViewModel), typeof(ListOfProductTransaction)),

            // AddOrEdit views
            new (typeof(AddOrEditProductViewModel), typeof(AddOrEditProduct)),
            new (typeof(AddOrEditProductGroupViewModel), typeof(AddOrEditProductGroup)),
            new (typeof(AddOrEditProductBrandViewModel), typeof(AddOrEditProductBrand)),

            // Setting views
            new (typeof(ProductSettingsViewModel), typeof(ProductSettingsView)),

            // Options views
            new (typeof(ProductOptionsViewModel), typeof(ProductOptionsView))
        };
        
        // All nine pairs are handed over in one call; the list capacity of 9 matches their count.
        DataTemplateHelper.RegisterDataTemplatesInCode(dataTemplates);
        
        // Register ViewModels in HostManager
        HostManager.RegisterViewModel("AddOrEditProduct", typeof(AddOrEditProductViewModel));
        // Each key repeats the name of the view class that the data templates pair with this view
        // model.
        HostManager.RegisterViewModel("AddOrEditProductGroup", typeof(AddOrEditProductGroupViewModel));
        HostManager.RegisterViewModel("AddOrEditProductBrand", typeof(AddOrEditProductBrandViewModel));
        HostManager.RegisterViewModel("ListOfProduct", typeof(ListOfProductViewModel));
        HostManager.RegisterViewModel("ListOfProductGroup", typeof(ListOfProductGroupViewModel));
        HostManager.RegisterViewModel("ListOfProductBrand", typeof(ListOfProductBrandViewModel));
        HostManager.RegisterViewModel("ListOfProductTransaction", typeof(ListOfProductTransactionViewModel));

        // These two keys are the same strings used as the Autofac names for the options and
        // settings view models.
        HostManager.RegisterViewModel("ProductOptions", typeof(ProductOptionsViewModel));
        HostManager.RegisterViewModel("ProductSettings", typeof(ProductSettingsViewModel));
    }
}

/*
 * Autofac module that wires the province and district screens into the app in three steps. It
 * registers the six view models with Autofac and pairs each view model type with its view type so
 * the helper can build data templates in code. It also registers each view model with HostManager
 * under a string key. Adding a screen means touching all three lists, since an entry left out of
 * one is not covered by that step.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Location.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf;

public class LocationWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Register ViewModels
        builder.RegisterType<AddProvinceViewModel>().InstancePerDependency();
        // InstancePerDependency makes Autofac build a new view model on every resolve, so no two
        // dialogs or lists share one instance.
        builder.RegisterType<EditProvinceViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfProvinceViewModel>().InstancePerDependency();

        builder.RegisterType<AddDistrictViewModel>().InstancePerDependency();
        builder.RegisterType<EditDistrictViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfDistrictViewModel>().InstancePerDependency();

        // Register DataTemplates
        var viewMappings = new List<Tuple<Type, Type>>
 {
     // Province
     new(typeof(ListOfProvinceViewModel), typeof(Views.ListOfProvince)),
     new(typeof(AddProvinceViewModel), typeof(Views.AddProvince)),
     new(typeof(EditProvinceViewModel), typeof(Views.EditProvince)),

     // District
     new(typeof(ListOfDistrictViewModel), typeof(Views.ListOfDistrict)),
     new(typeof(AddDistrictViewModel), typeof(Views.AddDistrict)),
     new(typeof(EditDistrictViewModel), typeof(Views.EditDistrict))
 };

        Obmerio.Wpf.Abstractions.Helpers.DataTemplateHelper.RegisterDataTemplatesInCode(viewMappings);

        // Register to HostManager
        Obmerio.Core.Common.HostManager.RegisterViewModel("AddProvince", typeof(AddProvinceViewModel));
        Obmerio.Core.Common.HostManager.RegisterViewModel("EditProvince", typeof(EditProvinceViewModel));
        Obmerio.Core.Common.HostManager.RegisterViewModel("ListOfProvince", typeof(ListOfProvinceViewModel));

        Obmerio.Core.Common.HostManager.RegisterViewModel("AddDistrict", typeof(AddDistrictViewModel));
        Obmerio.Core.Common.HostManager.RegisterViewModel("EditDistrict", typeof(EditDistrictViewModel));
        Obmerio.Core.Common.HostManager.RegisterViewModel("ListOfDistrict", typeof(ListOfDistrictViewModel));
    }
}

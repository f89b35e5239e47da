/*
 * Sets up the file and file-group screens: it registers six view models with Autofac, pairs each
 * with the view that displays it, and then registers each with HostManager under a string name.
 * The data-template pairs and the HostManager names cover the same six view models.
 * InstancePerDependency means Autofac creates a new view model every time one is resolved, so open
 * dialogs never share state.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf;

public class FileStoreWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<AddFileViewModel>().InstancePerDependency();
        builder.RegisterType<EditFileViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfFileViewModel>().InstancePerDependency();
        builder.RegisterType<AddFileGroupViewModel>().InstancePerDependency();
        builder.RegisterType<EditFileGroupViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfFileGroupViewModel>().InstancePerDependency();

        // In each pair, the first type is the view model and the second is the view that displays
        // it.
        var dataTemplates = new List<Tuple<Type, Type>>
        {
            new(typeof(ListOfFileViewModel), typeof(ListOfFile)),
            new(typeof(AddFileViewModel), typeof(AddFile)),
            new(typeof(EditFileViewModel), typeof(EditFile)),
            new(typeof(ListOfFileGroupViewModel), typeof(ListOfFileGroup)),
            new(typeof(AddFileGroupViewModel), typeof(AddFileGroup)),
            new(typeof(EditFileGroupViewModel), typeof(EditFileGroup))
        };

        DataTemplateHelper.RegisterDataTemplatesInCode(dataTemplates);
        // Anyone who looks up a view model through HostManager must use these exact strings; each
        // is the view model class name without the "ViewModel" suffix.
        HostManager.RegisterViewModel("AddFile", typeof(AddFileViewModel));
        HostManager.RegisterViewModel("EditFile", typeof(EditFileViewModel));
        HostManager.RegisterViewModel("ListOfFile", typeof(ListOfFileViewModel));
        HostManager.RegisterViewModel("AddFileGroup", typeof(AddFileGroupViewModel));
        HostManager.RegisterViewModel("EditFileGroup", typeof(EditFileGroupViewModel));
        HostManager.RegisterViewModel("ListOfFileGroup", typeof(ListOfFileGroupViewModel));
    }
}

/*
 * Wires the translation screens into the host. The Autofac module registers the three view models,
 * pairs each view model type with its view through data templates built in code, and registers
 * each view model with the host under a string name.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Translation.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Translation.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Translation.Wpf;

public class TranslationWpfModule : Autofac.Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency gives every resolve its own view model, so two open dialogs never
        // share one instance.
        builder.RegisterType<AddTranslationViewModel>().InstancePerDependency();
        builder.RegisterType<EditTranslationViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfTranslationViewModel>().InstancePerDependency();

        DataTemplateHelper.RegisterDataTemplatesInCode([
            new Tuple<Type, Type>(typeof(ListOfTranslationViewModel),typeof(ListOfTranslation)),
                new Tuple<Type, Type>(typeof(AddTranslationViewModel),typeof(AddTranslation)),
                new Tuple<Type, Type>(typeof(EditTranslationViewModel),typeof(EditTranslation))
        ]);

        // These names must match the EditViewName and AddViewName strings set in
        // ListOfTranslationViewModel, which opens its dialogs by name.
        HostManager.RegisterViewModel("AddTranslation", typeof(AddTranslationViewModel));
        HostManager.RegisterViewModel("EditTranslation", typeof(EditTranslationViewModel));
        HostManager.RegisterViewModel("ListOfTranslation", typeof(ListOfTranslationViewModel));
    }
}

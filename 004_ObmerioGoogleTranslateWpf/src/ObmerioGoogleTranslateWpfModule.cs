/*
 * Registers the translate screen with the host: Autofac gets the view model, a data template built
 * in code maps it to its view, and the host learns it under the name "Translate".
 */
using System.Runtime.InteropServices;
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Google.Translate.Wpf.ViewModels;
using Obmerio.Google.Translate.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Google.Translate.Wpf;

public class ObmerioGoogleTranslateWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<TranslateViewModel>()
            .InstancePerDependency()
            .IfNotRegistered(typeof(TranslateViewModel));

        int valueCount = 1;
        var valueTypes = new List<Tuple<Type, Type>>(valueCount);
        // SetCount gives the list one default slot, so writing index 0 through the span stays in
        // range.
        CollectionsMarshal.SetCount(valueTypes, valueCount);
        CollectionsMarshal.AsSpan(valueTypes)[0] = new(typeof(TranslateViewModel), typeof(TranslateView));
        DataTemplateHelper.RegisterDataTemplatesInCode(valueTypes);

        HostManager.RegisterViewModel("Translate", typeof(TranslateViewModel));
    }
}

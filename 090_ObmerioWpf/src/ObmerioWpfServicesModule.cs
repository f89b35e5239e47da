/*
 * Registers the application-wide WPF services, each as one shared instance (SingleInstance) for
 * the container's lifetime. All except the layout size manager use IfNotRegistered, so an earlier
 * registration replaces the default. The layout size manager is built by a factory and exposed
 * three ways, which all resolve to the same object.
 */
using System.Runtime.InteropServices;
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Services;

namespace Obmerio.Wpf;

public class ObmerioWpfServicesModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // App  Resource Service
        builder.RegisterType<ApplicationResourceService>().As<IApplicationResourceService>().SingleInstance().IfNotRegistered(typeof(IApplicationResourceService));

        //window service
        builder.RegisterType<HtmlViewerService>().As<IHtmlViewerService>().SingleInstance().IfNotRegistered(typeof(IHtmlViewerService));
        // Each viewer service is a singleton, so state it keeps is shared by every consumer.
        builder.RegisterType<PdfViewerService>().As<IPdfViewerService>().SingleInstance().IfNotRegistered(typeof(IPdfViewerService));
        builder.RegisterType<RtfViewerService>().As<IRtfViewerService>().SingleInstance().IfNotRegistered(typeof(IRtfViewerService));
        builder.RegisterType<SimpleViewService>().As<ISimpleViewService>().SingleInstance().IfNotRegistered(typeof(ISimpleViewService));
        builder.RegisterType<SpreadsheetViewerService>().As<ISpreadsheetViewerService>().SingleInstance().IfNotRegistered(typeof(ISpreadsheetViewerService));
        builder.RegisterType<MessageService>().As<IMessageService>().SingleInstance().IfNotRegistered(typeof(IMessageService));

        // Printer Service
        builder.RegisterType<PrinterService>().As<IPrinterService>().SingleInstance().IfNotRegistered(typeof(IPrinterService));

        // Culture
        builder.RegisterType<CultureManager>().As<ICultureManager>().SingleInstance().IfNotRegistered(typeof(ICultureManager));

        // layout sieze manager
        builder.Register(_ => new LayoutSizeManager()).As<IManagerLoader>().As<LayoutSizeManager>().Named<IManagerLoader>("LayoutSizeManager").SingleInstance();
    }
}

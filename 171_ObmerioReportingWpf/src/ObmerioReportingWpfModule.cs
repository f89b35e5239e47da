using Autofac;
using Obmerio.Core.Common;
using Obmerio.Reporting.Wpf.ViewModels;
using Obmerio.Reporting.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Reporting.Wpf
{
    public class ObmerioReportingWpfModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            //register viewModels where transient
            builder.RegisterType<ReportPreviewViewModel>().IfNotRegistered(typeof(ReportPreviewViewModel)).InstancePerDependency();
            // IfNotRegistered lets a host register its own view model first; InstancePerDependency
            // gives each resolve a fresh instance, so every view has its own designer state.
            builder.RegisterType<ReportDesignerViewModel>().IfNotRegistered(typeof(ReportDesignerViewModel)).InstancePerDependency();

            // register viewModel->view templates. You can register these from anywhere eg. for each library at Module.Load();
            DataTemplateHelper.RegisterDataTemplatesInCode(
            [
                new Tuple<Type, Type>(typeof(ReportPreviewViewModel), typeof(Views.ReportPreview)),
                new Tuple<Type, Type>(typeof(ReportDesignerViewModel), typeof(Views.ReportDesignerView))
            ]);

            /* register specific registerd viewmodels. This facilitates settings that define
             which viewmodel (aka. module/page) to navigate to when clicking eg. a button in the menu or a 
             "modules list"-page. As this registration specifies a viewmodel (key) and its type, it can have
             settings as well (eg. color, icon etc) which may be used by the host (eg. colored buttons 
             and images, description etc. */
            HostManager.RegisterViewModel("ReportPreview", typeof(ReportPreviewViewModel));
            // These keys are the names the host uses to navigate, so renaming them breaks the
            // existing settings and menus that refer to them.
            HostManager.RegisterViewModel("ReportDesigner", typeof(ReportDesignerViewModel));

        }
    }
}

/*
 * Registers the four bulk short message screens: each view model goes into Autofac, is paired with
 * its view for rendering, and is made reachable by its view's class name through HostManager.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf;

public class BulkShortMessageWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency creates a new view model on every resolve, so screens never share
        // selection or sending state.
        builder.RegisterType<BulkShortMessageSendingViewModel>().InstancePerDependency();
        builder.RegisterType<BulkShortMessageResultReportViewModel>().InstancePerDependency();
        builder.RegisterType<BulkShortMessageHistoryViewModel>().InstancePerDependency();
        builder.RegisterType<BulkShortMessageDirectSendViewModel>().InstancePerDependency();
        
        // Maps each view model type to its view type, so content bound to a view model is shown
        // with the matching view.
        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            Tuple.Create(typeof(BulkShortMessageSendingViewModel), typeof(BulkShortMessageSending)),
            Tuple.Create(typeof(BulkShortMessageResultReportViewModel), typeof(BulkShortMessageResultReport)),
            Tuple.Create(typeof(BulkShortMessageHistoryViewModel), typeof(BulkShortMessageHistory)),
            Tuple.Create(typeof(BulkShortMessageDirectSendViewModel), typeof(BulkShortMessageDirectSend)) 
        ]);
        
        // The key is nameof the view class, so renaming a view changes the name callers use to
        // open it.
        HostManager.RegisterViewModel(nameof(BulkShortMessageSending), typeof(BulkShortMessageSendingViewModel));
        HostManager.RegisterViewModel(nameof(BulkShortMessageResultReport), typeof(BulkShortMessageResultReportViewModel));
        HostManager.RegisterViewModel(nameof(BulkShortMessageHistory), typeof(BulkShortMessageHistoryViewModel));
        
        HostManager.RegisterViewModel(nameof(BulkShortMessageDirectSend), typeof(BulkShortMessageDirectSendViewModel));
    }
}

/*
 * Bindable holder for a report's title, date string, application settings and current user; its
 * auto-properties raise no change notifications.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;


namespace Obmerio.Wpf.Common;

public class ReportInfo:BindableBase
{
    public string ReportTitle { get; set; }

    public string ReportDate { get; set; }

    public IApplicationSettings Settings { get; set; }

    public ICurrentUser User { get; set; }
}

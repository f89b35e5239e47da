// Stand-in for DevExpress WPF localization (not served here): the localizer base of each control
// family with its (nameless) StringId enum; see XtraLocalizer<T> in DevExpress.Data.
using DevExpress.Utils.Localization;

namespace DevExpress.Xpf.Core.ConditionalFormatting
{
    /// <summary>
    /// Each StringId enum here is empty, whereas DevExpress's enums list the localizable strings,
    /// so no string can be named through these types.
    /// </summary>
    public enum ConditionalFormattingStringId { }
    public class ConditionalFormattingLocalizer : XtraLocalizer<ConditionalFormattingStringId> { }
}

namespace DevExpress.Xpf.Charts.Localization
{
    public enum ChartStringId { }
    public class ChartLocalizer : XtraLocalizer<ChartStringId> { }
}

namespace DevExpress.Xpf.Controls
{
    public enum WizardStringId { }
    public class WizardLocalizer : XtraLocalizer<WizardStringId> { }
}

namespace DevExpress.Xpf.Docking.Base
{
    public enum DockingStringId { }
    public class DockingLocalizer : XtraLocalizer<DockingStringId> { }
}

namespace DevExpress.Xpf.Gantt.Localization
{
    public enum GanttControlStringId { }
    public class GanttControlLocalizer : XtraLocalizer<GanttControlStringId> { }
}

namespace DevExpress.Xpf.Gauges.Localization
{
    public enum GaugeStringId { }
    public class GaugeLocalizer : XtraLocalizer<GaugeStringId> { }
}

namespace DevExpress.Xpf.NavBar
{
    public enum NavBarStringId { }
    public class NavBarLocalizer : XtraLocalizer<NavBarStringId> { }
}

namespace DevExpress.Xpf.PdfViewer
{
    public enum PdfViewerStringId { }
    public class PdfViewerLocalizer : XtraLocalizer<PdfViewerStringId> { }
}

namespace DevExpress.Xpf.PropertyGrid
{
    public enum PropertyGridControlStringID { }
    public class PropertyGridControlLocalizer : XtraLocalizer<PropertyGridControlStringID> { }
}

namespace DevExpress.Xpf.Reports.UserDesigner.Localization
{
    public enum ReportDesignerStringId { }
    public class ReportDesignerLocalizer : XtraLocalizer<ReportDesignerStringId> { }
}

namespace DevExpress.Xpf.Ribbon
{
    public enum RibbonControlStringId { }
    public class RibbonControlLocalizer : XtraLocalizer<RibbonControlStringId> { }
}

namespace DevExpress.Xpf.RichEdit.Localization
{
    public enum RichEditControlStringId { }
    public class XpfRichEditLocalizer : XtraLocalizer<RichEditControlStringId> { }
}

namespace DevExpress.Xpf.Scheduling.Common
{
    public enum SchedulerStringId { }
    public class SchedulerLocalizer : XtraLocalizer<SchedulerStringId> { }
}

namespace DevExpress.Xpf.Spreadsheet.Localization
{
    public enum SpreadsheetControlStringId { }
    public class XpfSpreadsheetLocalizer : XtraLocalizer<SpreadsheetControlStringId> { }
}

namespace DevExpress.Xpf.WindowsUI
{
    public enum HamburgerMenuStringId { }
    public class HamburgerMenuLocalizer : XtraLocalizer<HamburgerMenuStringId> { }
}

/*
 * Wires the Unified localizers into DevExpress. Initialize points XtraLocalizer at the shared
 * Strings resource manager, attaches debug-output handlers to three localization query events, and
 * subscribes to CultureManager changes. Register installs a new Unified localizer as the Active
 * one for each control suite. Initialize does not call Register itself, so Register must run once
 * at startup, and each later culture change reruns it. Each localizer reads
 * CultureInfo.CurrentUICulture when its table is populated, which is why fresh instances are
 * created instead of reusing the old ones.
 */
using DevExpress.Office.Localization;
using DevExpress.Utils.Localization;
using DevExpress.Utils.Localization.Internal;
using DevExpress.Xpf.Bars;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.Xpf.DocumentViewer;
using System.Diagnostics;
using System.Resources;
using Obmerio.Core.Common;
using Obmerio.Globalization.Common;
using Obmerio.Wpf.Primitives.DevExpress;
using DevExpress.Diagram.Core.Localization;
using DevExpress.XtraSpellChecker.Localization;

namespace Obmerio.Wpf.DevExpress.Localizers;

public static class UnifiedLocalizerHelper
{
    /// <summary>
    /// Call this once: every call adds another copy of each handler, so a second call would
    /// duplicate the debug output and run Register twice per culture change.
    /// </summary>
    public static void Initialize()
    {
        // Set the custom resource manager
        XtraLocalizer.UserResourceManager = Strings.ResourceManager;

        // Handle events to track localization state (for debugging)
        XtraLocalizer.QueryLocalizedString += (s, e) =>
        {
            // Debug.WriteLine is conditional on DEBUG, so in release builds these handlers run but
            // write nothing. The second argument is the category shown before each message.
            Debug.WriteLine($"{e.ResourceStringID}, '{e.Value}', {e.Culture}, {e.IsTranslated}", "Localized");
        };
        XtraLocalizer.QueryLocalizedStringNonTranslated += (s, e) =>
        {
            Debug.WriteLine($"{e.ResourceStringID}, '{e.InvariantString}', {e.Culture}", "NonTranslated");
        };
        XtraLocalizer.QueryLocalizedStringContainerResource += (s, e) =>
        {
            Debug.WriteLine($"{e.ResourceStringID}, '{e.InvariantString}', {e.Culture}", "LocalizedContainer");
        };
        
        // Register's localizers read CurrentUICulture, so they pick up the new language only if it
        // is already set on the thread when this event fires.
        CultureManager.Instance.Changed += (s, e) =>
        {
            Register();
        };
    }

    /// <summary>
    /// Each assignment replaces a process-wide Active localizer with a newly built instance.
    /// </summary>
    public static void Register()
    {
        DocumentViewerLocalizer.Active = new UnifiedDocumentViewerLocalizer();
        // The global:: prefix is needed because this code sits inside namespace
        // Obmerio.Wpf.DevExpress.Localizers, where a bare DevExpress would resolve to
        // Obmerio.Wpf.DevExpress.
        global::DevExpress.Xpf.Ribbon.RibbonControlLocalizer.Active = new UnifiedRibbonControlLocalizer();
        global::DevExpress.Xpf.Core.DXMessageBoxLocalizer.Active = new UnifiedDXMessageBoxLocalizer();
        // The office, spreadsheet, rich-edit, pivot-grid, preview and spell-checker localizers set
        // here live in non-Xpf DevExpress namespaces.
        OfficeLocalizer.Active = new UnifiedOfficeLocalizer(); // Unified Office
        XtraSpreadsheetLocalizer.Active = new UnifiedXtraSpreadsheetLocalizer(); // Unified SS
        global::DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer.Active = new UnifiedXtraRichEditLocalizer(); // Unified WP
        global::DevExpress.Xpf.Grid.GridControlLocalizer.Active = new UnifiedGridControlLocalizer();
        global::DevExpress.Xpf.PropertyGrid.PropertyGridControlLocalizer.Active = new UnifiedPropertyGridControlLocalizer();
        global::DevExpress.Xpf.Gantt.Localization.GanttControlLocalizer.Active = new UnifiedGanttControlLocalizer();
        global::DevExpress.Xpf.Docking.Base.DockingLocalizer.Active = new UnifiedDockingLocalizer();
        DiagramControlLocalizer.Active = new UnifiedDiagramControlLocalizer();
        global::DevExpress.Xpf.Bars.BarsLocalizer.Active = new UnifiedBarsLocalizer();
        global::DevExpress.Xpf.Charts.Localization.ChartLocalizer.Active = new UnifiedChartLocalizer();
        global::DevExpress.XtraPivotGrid.Localization.PivotGridLocalizer.Active = new UnifiedPivotGridLocalizer();
        global::DevExpress.Xpf.Scheduling.Common.SchedulerLocalizer.Active = new UnifiedSchedulerLocalizer();
        global::DevExpress.Xpf.RichEdit.Localization.XpfRichEditLocalizer.Active = new UnifiedXpfRichEditLocalizer();
        global::DevExpress.Xpf.Spreadsheet.Localization.XpfSpreadsheetLocalizer.Active = new UnifiedXpfSpreadsheetLocalizer();
        global::DevExpress.Xpf.Gauges.Localization.GaugeLocalizer.Active = new UnifiedGaugeLocalizer();
        global::DevExpress.Xpf.Printing.PrintingLocalizer.Active = new UnifiedPrintingLocalizer();
        global::DevExpress.XtraPrinting.Localization.PreviewLocalizer.Active = new UnifiedPreviewLocalizer();
        global::DevExpress.Xpf.Reports.UserDesigner.Localization.ReportDesignerLocalizer.Active = new UnifiedReportDesignerLocalizer();
        global::DevExpress.Xpf.Editors.EditorLocalizer.Active = new UnifiedEditorLocalizer();
        global::DevExpress.Xpf.NavBar.NavBarLocalizer.Active = new UnifiedNavBarLocalizer();
        global::DevExpress.Xpf.PdfViewer.PdfViewerLocalizer.Active = new UnifiedPdfViewerLocalizer();
        SpellCheckerLocalizer.Active = new UnifiedSpellCheckerLocalizer();
        global::DevExpress.Xpf.Controls.WizardLocalizer.Active = new UnifiedWizardLocalizer();
        global::DevExpress.Xpf.WindowsUI.HamburgerMenuLocalizer.Active = new UnifiedHamburgerMenuLocalizer();
        global::DevExpress.Xpf.Core.ConditionalFormatting.ConditionalFormattingLocalizer.Active = new UnifiedConditionalFormattingLocalizer();



    }
}

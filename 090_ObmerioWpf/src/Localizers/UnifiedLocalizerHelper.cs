/*
 * Wires DevExpress localization to the shared Strings resources and keeps it in step with the
 * application culture. Initialize sets that resource manager as the global user resource manager,
 * hooks three diagnostic trace handlers for string lookups, and subscribes Register to the culture
 * manager's Changed event. Register replaces the Active localizer of each listed component with a
 * new Unified instance. Initialize does not itself call Register, so the Unified localizers take
 * effect only after an explicit Register call or the first culture change.
 */
using DevExpress.Diagram.Core.Localization;
using DevExpress.Office.Localization;
using DevExpress.Utils.Localization;
using DevExpress.XtraPivotGrid.Localization;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraSpellChecker.Localization;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Charts.Localization;
using DevExpress.Xpf.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.ConditionalFormatting;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Gantt.Localization;
using DevExpress.Xpf.Gauges.Localization;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.NavBar;
using DevExpress.Xpf.PdfViewer;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.PropertyGrid;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Diagnostics;
using DevExpress.Xpf.Reports.UserDesigner.Localization;
using DevExpress.Xpf.RichEdit.Localization;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Scheduling.Common;
using DevExpress.Xpf.Spreadsheet.Localization;
using DevExpress.Xpf.WindowsUI;
using Obmerio.Wpf.Common;
using Obmerio.Core.Common;

namespace Obmerio.Wpf.Localizers;

public static class UnifiedLocalizerHelper
{
    /// <summary>
    /// Each call adds another set of handlers, so calling it twice logs every lookup twice and runs
    /// Register twice per culture change.
    /// </summary>
    public static void Initialize()
    {
        // Sets the static user resource manager to the same Strings resources the Unified
        // localizers enumerate.
        XtraLocalizer.UserResourceManager = Strings.ResourceManager;

        XtraLocalizer.QueryLocalizedString += (s, e) =>
        {
            // Debug.WriteLine is conditional on DEBUG, so these traces and their string formatting
            // vanish in release builds; the category argument labels each event's output.
            Debug.WriteLine($"{e.ResourceStringID}, '{e.Value}', {e.Culture}, {e.IsTranslated}", "Localized");
        };
        XtraLocalizer.QueryLocalizedStringNonTranslated += (s, e) =>
        {
            // Logs the invariant text for strings reported as not translated, under the
            // NonTranslated category.
            Debug.WriteLine($"{e.ResourceStringID}, '{e.InvariantString}', {e.Culture}", "NonTranslated");
        };
        XtraLocalizer.QueryLocalizedStringContainerResource += (s, e) =>
        {
            // Same format as the non-translated trace, under the LocalizedContainer category.
            Debug.WriteLine($"{e.ResourceStringID}, '{e.InvariantString}', {e.Culture}", "LocalizedContainer");
        };

        // Runs Register on every culture change, so each component gets a newly created localizer
        // after the switch rather than keeping the one built earlier.
        CultureManager.Instance.Changed += (s, e) =>
        {
            Register();
        };
    }

    /// <summary>
    /// Each assignment swaps one component's static Active localizer for a newly created Unified
    /// instance, so repeated calls replace rather than accumulate. A class such as
    /// UnifiedBarsLocalizer fills its table from CultureInfo.CurrentUICulture, so the UI culture
    /// should already be set when this runs. Adding a component means another Active assignment
    /// here plus a subclass following the same prefix pattern.
    /// </summary>
    public static void Register()
    {
        // DevExpress.Xpf.DocumentViewer
        DocumentViewerLocalizer.Active = new UnifiedDocumentViewerLocalizer();

        // DevExpress.Xpf.Ribbon
        RibbonControlLocalizer.Active = new UnifiedRibbonControlLocalizer();

        // DevExpress.Xpf.Core
        DXMessageBoxLocalizer.Active = new UnifiedDXMessageBoxLocalizer();

        // DevExpress.Office.Core
        OfficeLocalizer.Active = new UnifiedOfficeLocalizer();

        // DevExpress.XtraSpreadsheet
        XtraSpreadsheetLocalizer.Active = new UnifiedXtraSpreadsheetLocalizer();

        // DevExpress.XtraRichEdit
        XtraRichEditLocalizer.Active = new UnifiedXtraRichEditLocalizer();

        // DevExpress.Xpf.Grid
        GridControlLocalizer.Active = new UnifiedGridControlLocalizer();

        // DevExpress.Xpf.PropertyGrid
        PropertyGridControlLocalizer.Active = new UnifiedPropertyGridControlLocalizer();

        // DevExpress.Xpf.Gantt
        GanttControlLocalizer.Active = new UnifiedGanttControlLocalizer();

        // DevExpress.Xpf.Docking
        DockingLocalizer.Active = new UnifiedDockingLocalizer();

        // DevExpress.Diagram.Core
        DiagramControlLocalizer.Active = new UnifiedDiagramControlLocalizer();

        // DevExpress.Xpf.Bars
        BarsLocalizer.Active = new UnifiedBarsLocalizer();

        // DevExpress.Xpf.Charts
        ChartLocalizer.Active = new UnifiedChartLocalizer();

        // DevExpress.XtraPivotGrid
        PivotGridLocalizer.Active = new UnifiedPivotGridLocalizer();

        // DevExpress.Xpf.Scheduling
        SchedulerLocalizer.Active = new UnifiedSchedulerLocalizer();

        // DevExpress.Xpf.RichEdit
        XpfRichEditLocalizer.Active = new UnifiedXpfRichEditLocalizer();

        // DevExpress.Xpf.Spreadsheet
        XpfSpreadsheetLocalizer.Active = new UnifiedXpfSpreadsheetLocalizer();

        // DevExpress.Xpf.Gauges
        GaugeLocalizer.Active = new UnifiedGaugeLocalizer();

        // DevExpress.Xpf.Printing
        PrintingLocalizer.Active = new UnifiedPrintingLocalizer();

        // DevExpress.XtraPrinting
        PreviewLocalizer.Active = new UnifiedPreviewLocalizer();

        // DevExpress.Xpf.Reports.UserDesigner
        ReportDesignerLocalizer.Active = new UnifiedReportDesignerLocalizer();

        // DevExpress.Xpf.Editors
        EditorLocalizer.Active = new UnifiedEditorLocalizer();

        // DevExpress.Xpf.NavBar
        NavBarLocalizer.Active = new UnifiedNavBarLocalizer();

        // DevExpress.Xpf.PdfViewer
        PdfViewerLocalizer.Active = new UnifiedPdfViewerLocalizer();

        // DevExpress.XtraSpellChecker
        SpellCheckerLocalizer.Active = new UnifiedSpellCheckerLocalizer();

        // DevExpress.Xpf.Controls
        WizardLocalizer.Active = new UnifiedWizardLocalizer();

        // DevExpress.Xpf.WindowsUI
        HamburgerMenuLocalizer.Active = new UnifiedHamburgerMenuLocalizer();

        // DevExpress.Xpf.Core.ConditionalFormatting
        ConditionalFormattingLocalizer.Active = new UnifiedConditionalFormattingLocalizer();
    }
}

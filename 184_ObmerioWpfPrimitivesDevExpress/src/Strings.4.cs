#pragma warning disable 1591

namespace Obmerio.Wpf.Primitives.DevExpress {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {

        /// <summary>
        ///   Looks up a localized string similar to Between....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_HighlightCellsRules_Between {
            // This getter has no side effects, so it is safe to call from XAML bindings or
            // repeatedly during layout.
            get {
                // Each getter looks the text up again on every read; nothing is cached here. A
                // culture change between two reads can therefore return different texts.
                // ResourceManager walks from the requested culture through its parent cultures to
                // the neutral resources, and returns null only when no level has the key.
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_HighlightCellsRules_Between", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike most neighbouring members, this property has no summary naming its text, so the
        /// only reference is the .resx entry for the key below. It follows the same lookup rules:
        /// null when the key is absent at every culture level.
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_HighlightCellsRules_CustomCondition {
            get {
                // The key differs from the property name only in the dot after
                // "GridControlStringId". Every accessor in this class follows that convention for
                // the prefixed groups.
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_HighlightCellsRules_CustomCondition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Equal To....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_HighlightCellsRules_EqualTo {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_HighlightCellsRules_EqualTo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Greater Than....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_HighlightCellsRules_GreaterThan {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_HighlightCellsRules_GreaterThan", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Less Than....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_HighlightCellsRules_LessThan {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_HighlightCellsRules_LessThan", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text that Contains....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_HighlightCellsRules_TextThatContains {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_HighlightCellsRules_TextThatContains", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Icon Sets.
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_IconSets {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_IconSets", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manage Rules...
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_ManageRules {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_ManageRules", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Top/Bottom Rules.
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_TopBottomRules {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_TopBottomRules", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Above Average....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_TopBottomRules_AboveAverage {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_TopBottomRules_AboveAverage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Below Average....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_TopBottomRules_BelowAverage {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_TopBottomRules_BelowAverage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bottom 10 Items....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_TopBottomRules_Bottom10Items {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_TopBottomRules_Bottom10Items", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bottom 10%....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_TopBottomRules_Bottom10Percent {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_TopBottomRules_Bottom10Percent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Top 10 Items....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_TopBottomRules_Top10Items {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_TopBottomRules_Top10Items", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Top 10%....
        /// </summary>
        public static string GridControlStringId_MenuColumnConditionalFormatting_TopBottomRules_Top10Percent {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_TopBottomRules_Top10Percent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Filter Editor....
        /// </summary>
        public static string GridControlStringId_MenuColumnFilterEditor {
            get {
                // The trailing "..." in the stored text marks a menu item that opens an editor
                // window. Translations should keep it so the item still reads as opening a dialog.
                return ResourceManager.GetString("GridControlStringId.MenuColumnFilterEditor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Freeze Column to Left.
        /// </summary>
        public static string GridControlStringId_MenuColumnFixedLeft {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnFixedLeft", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unfreeze Column.
        /// </summary>
        public static string GridControlStringId_MenuColumnFixedNone {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnFixedNone", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Freeze Column to Right.
        /// </summary>
        public static string GridControlStringId_MenuColumnFixedRight {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnFixedRight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Freeze Column.
        /// </summary>
        public static string GridControlStringId_MenuColumnFixedStyle {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnFixedStyle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group By This Column.
        /// </summary>
        public static string GridControlStringId_MenuColumnGroup {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group Interval.
        /// </summary>
        public static string GridControlStringId_MenuColumnGroupInterval {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnGroupInterval", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to By Date.
        /// </summary>
        public static string GridControlStringId_MenuColumnGroupIntervalDay {
            get {
                // "By Date" is stored under the key ending "Day". The key name and the displayed
                // text differ, so search for the key, not the text, when tracing usage.
                return ResourceManager.GetString("GridControlStringId.MenuColumnGroupIntervalDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to By Month.
        /// </summary>
        public static string GridControlStringId_MenuColumnGroupIntervalMonth {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnGroupIntervalMonth", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No Grouping.
        /// </summary>
        public static string GridControlStringId_MenuColumnGroupIntervalNone {
            get {
                // The "None" interval is shown as "No Grouping". Callers must map the key, not the
                // visible words.
                return ResourceManager.GetString("GridControlStringId.MenuColumnGroupIntervalNone", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group Smartly by Date.
        /// </summary>
        public static string GridControlStringId_MenuColumnGroupIntervalSmart {
            get {
                // The "Smart" interval key shows the longer text "Group Smartly by Date".
                return ResourceManager.GetString("GridControlStringId.MenuColumnGroupIntervalSmart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to By Year.
        /// </summary>
        public static string GridControlStringId_MenuColumnGroupIntervalYear {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnGroupIntervalYear", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit Summary....
        /// </summary>
        public static string GridControlStringId_MenuColumnGroupSummaryEditor {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnGroupSummaryEditor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort Summary.
        /// </summary>
        public static string GridControlStringId_MenuColumnGroupSummarySortFormat {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnGroupSummarySortFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide Column Bank Chooser.
        /// </summary>
        public static string GridControlStringId_MenuColumnHideColumnBandChooser {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnHideColumnBandChooser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide Column Chooser.
        /// </summary>
        public static string GridControlStringId_MenuColumnHideColumnChooser {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnHideColumnChooser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide Group Panel.
        /// </summary>
        public static string GridControlStringId_MenuColumnHideGroupPanel {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnHideGroupPanel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide Find Panel.
        /// </summary>
        public static string GridControlStringId_MenuColumnHideSearchPanel {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnHideSearchPanel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reset Sort by Summary.
        /// </summary>
        public static string GridControlStringId_MenuColumnResetGroupSummarySort {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnResetGroupSummarySort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Column Bank Chooser.
        /// </summary>
        public static string GridControlStringId_MenuColumnShowColumnBandChooser {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnShowColumnBandChooser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Column Chooser.
        /// </summary>
        public static string GridControlStringId_MenuColumnShowColumnChooser {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnShowColumnChooser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group Panel.
        /// </summary>
        public static string GridControlStringId_MenuColumnShowGroupPanel {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnShowGroupPanel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Find Panel.
        /// </summary>
        public static string GridControlStringId_MenuColumnShowSearchPanel {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnShowSearchPanel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort A to Z.
        /// </summary>
        public static string GridControlStringId_MenuColumnSortAscending {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnSortAscending", resourceCulture);
            }
        }

        /// <summary>
        /// This property has no summary, so its neutral text is known only from the resource file.
        /// Its descending counterpart is documented as "Z to A", but that does not prove what this
        /// text is.
        /// </summary>
        public static string GridControlStringId_MenuColumnSortBySummaryAscending {
            get {
                // The caller receives null, not an exception, if this key is missing from every
                // culture, so UI code binding it directly may show an empty caption.
                return ResourceManager.GetString("GridControlStringId.MenuColumnSortBySummaryAscending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Average.
        /// </summary>
        public static string GridControlStringId_MenuColumnSortBySummaryAverage {
            get {
                // The summary sort submenu uses short names (Average, Max, Min), while the footer
                // menu uses longer ones (Maximum, Minimum). The two sets are independent keys and
                // are not interchangeable.
                return ResourceManager.GetString("GridControlStringId.MenuColumnSortBySummaryAverage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Count.
        /// </summary>
        public static string GridControlStringId_MenuColumnSortBySummaryCount {
            get {
                // "Count" appears under MenuColumnSortBySummaryCount, MenuFooterCount and
                // MenuFooterRowCount. These are distinct keys, and callers must pick the one that
                // matches their menu.
                return ResourceManager.GetString("GridControlStringId.MenuColumnSortBySummaryCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Z to A.
        /// </summary>
        public static string GridControlStringId_MenuColumnSortBySummaryDescending {
            get {
                // The descending summary sort is documented as "Z to A", without the "Sort" prefix
                // that GridControlStringId_MenuColumnSortDescending carries. The two keys are
                // separate on purpose for their menus.
                return ResourceManager.GetString("GridControlStringId.MenuColumnSortBySummaryDescending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Max.
        /// </summary>
        public static string GridControlStringId_MenuColumnSortBySummaryMax {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnSortBySummaryMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Min.
        /// </summary>
        public static string GridControlStringId_MenuColumnSortBySummaryMin {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnSortBySummaryMin", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sum.
        /// </summary>
        public static string GridControlStringId_MenuColumnSortBySummarySum {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnSortBySummarySum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort Z to A.
        /// </summary>
        public static string GridControlStringId_MenuColumnSortDescending {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnSortDescending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort by Summary.
        /// </summary>
        public static string GridControlStringId_MenuColumnSortGroupBySummaryMenu {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnSortGroupBySummaryMenu", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit Unbound Expression....
        /// </summary>
        public static string GridControlStringId_MenuColumnUnboundExpressionEditor {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnUnboundExpressionEditor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to UnGroup.
        /// </summary>
        public static string GridControlStringId_MenuColumnUnGroup {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuColumnUnGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Compact Mode Arrange By.
        /// </summary>
        public static string GridControlStringId_MenuCompactModeArrangeBy {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuCompactModeArrangeBy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Compact Mode Reverse Sort Order.
        /// </summary>
        public static string GridControlStringId_MenuCompactModeReverseSort {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuCompactModeReverseSort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Compact Mode Show Groups.
        /// </summary>
        public static string GridControlStringId_MenuCompactModeShowInGroups {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuCompactModeShowInGroups", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Average.
        /// </summary>
        public static string GridControlStringId_MenuFooterAverage {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuFooterAverage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Count.
        /// </summary>
        public static string GridControlStringId_MenuFooterCount {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuFooterCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Customize....
        /// </summary>
        public static string GridControlStringId_MenuFooterCustom {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuFooterCustom", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Customize The Total Summary.
        /// </summary>
        public static string GridControlStringId_MenuFooterCustomize {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuFooterCustomize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        public static string GridControlStringId_MenuFooterMax {
            get {
                // Footer texts are "Maximum" and "Minimum", while the summary sort menu uses "Max"
                // and "Min". Keep the two sets apart when translating.
                return ResourceManager.GetString("GridControlStringId.MenuFooterMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        public static string GridControlStringId_MenuFooterMin {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuFooterMin", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Count.
        /// </summary>
        public static string GridControlStringId_MenuFooterRowCount {
            get {
                // The row count and the column count footer items share the visible text "Count"
                // but have separate keys. Changing one resource value does not change the other.
                return ResourceManager.GetString("GridControlStringId.MenuFooterRowCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sum.
        /// </summary>
        public static string GridControlStringId_MenuFooterSum {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuFooterSum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clear Grouping.
        /// </summary>
        public static string GridControlStringId_MenuGroupPanelClearGrouping {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuGroupPanelClearGrouping", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Collapse All Groups.
        /// </summary>
        public static string GridControlStringId_MenuGroupPanelFullCollapse {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuGroupPanelFullCollapse", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Expand All Groups.
        /// </summary>
        public static string GridControlStringId_MenuGroupPanelFullExpand {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuGroupPanelFullExpand", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Freeze Row to Bottom.
        /// </summary>
        public static string GridControlStringId_MenuRowFixedBottom {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuRowFixedBottom", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unfreeze Row.
        /// </summary>
        public static string GridControlStringId_MenuRowFixedNone {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuRowFixedNone", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Freeze Row to Top.
        /// </summary>
        public static string GridControlStringId_MenuRowFixedTop {
            get {
                return ResourceManager.GetString("GridControlStringId.MenuRowFixedTop", resourceCulture);
            }
        }

        /// <summary>
        /// This separator has no summary. Whatever text the resource holds is used between merged
        /// group captions, so whitespace in the value is significant and must survive translation.
        /// </summary>
        public static string GridControlStringId_MergedGroupsSeparator {
            get {
                // A null result here, from a missing key, would reach the caller as null rather
                // than as an empty separator.
                return ResourceManager.GetString("GridControlStringId.MergedGroupsSeparator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New row.
        /// </summary>
        public static string GridControlStringId_NavigationAddNewRow {
            get {
                return ResourceManager.GetString("GridControlStringId.NavigationAddNewRow", resourceCulture);
            }
        }

        /// <summary>
        /// The delete navigation text has no summary, unlike its Add and Edit siblings. Check the
        /// .resx directly before changing anything here.
        /// </summary>
        public static string GridControlStringId_NavigationDeleteFocusedRow {
            get {
                return ResourceManager.GetString("GridControlStringId.NavigationDeleteFocusedRow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string GridControlStringId_NavigationEditFocusedRow {
            get {
                return ResourceManager.GetString("GridControlStringId.NavigationEditFocusedRow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to First.
        /// </summary>
        public static string GridControlStringId_NavigationMoveFirstRow {
            get {
                return ResourceManager.GetString("GridControlStringId.NavigationMoveFirstRow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last.
        /// </summary>
        public static string GridControlStringId_NavigationMoveLastRow {
            get {
                return ResourceManager.GetString("GridControlStringId.NavigationMoveLastRow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Next page.
        /// </summary>
        public static string GridControlStringId_NavigationMoveNextPage {
            get {
                return ResourceManager.GetString("GridControlStringId.NavigationMoveNextPage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string GridControlStringId_NavigationMoveNextRow {
            get {
                return ResourceManager.GetString("GridControlStringId.NavigationMoveNextRow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Prev page.
        /// </summary>
        public static string GridControlStringId_NavigationMovePrevPage {
            get {
                return ResourceManager.GetString("GridControlStringId.NavigationMovePrevPage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Prev.
        /// </summary>
        public static string GridControlStringId_NavigationMovePrevRow {
            get {
                return ResourceManager.GetString("GridControlStringId.NavigationMovePrevRow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Record.
        /// </summary>
        public static string GridControlStringId_NavigationRecord {
            get {
                return ResourceManager.GetString("GridControlStringId.NavigationRecord", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add new row.
        /// </summary>
        public static string GridControlStringId_NewItemRowCellPeerName {
            get {
                return ResourceManager.GetString("GridControlStringId.NewItemRowCellPeerName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to (No Records).
        /// </summary>
        public static string GridControlStringId_NoRecords {
            get {
                // The two "no records" texts differ: "(No Records)" for an empty source and "(No
                // records found)" for an empty result. The parentheses are part of the stored
                // value.
                return ResourceManager.GetString("GridControlStringId.NoRecords", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to (No records found).
        /// </summary>
        public static string GridControlStringId_NoRecordsFound {
            get {
                return ResourceManager.GetString("GridControlStringId.NoRecordsFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Level.
        /// </summary>
        public static string GridControlStringId_PeerNodeLevel {
            get {
                return ResourceManager.GetString("GridControlStringId.PeerNodeLevel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to (All).
        /// </summary>
        public static string GridControlStringId_PopupFilterAll {
            get {
                // The parenthesised values, "(All)", "(Blanks)" and "(Non blanks)", appear as
                // pseudo-entries in a filter list. The parentheses in the resource keep them apart
                // from real data values of the same words.
                return ResourceManager.GetString("GridControlStringId.PopupFilterAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to (Blanks).
        /// </summary>
        public static string GridControlStringId_PopupFilterBlanks {
            get {
                return ResourceManager.GetString("GridControlStringId.PopupFilterBlanks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to (Non blanks).
        /// </summary>
        public static string GridControlStringId_PopupFilterNonBlanks {
            get {
                return ResourceManager.GetString("GridControlStringId.PopupFilterNonBlanks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string GridControlStringId_ProgressWindowCancel {
            get {
                // The same text, "Cancel", is stored under separate keys for the progress window,
                // the row update buttons and the navigation customization form. Each can be
                // translated differently, so do not merge the properties.
                return ResourceManager.GetString("GridControlStringId.ProgressWindowCancel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please wait....
        /// </summary>
        public static string GridControlStringId_ProgressWindowTitle {
            get {
                return ResourceManager.GetString("GridControlStringId.ProgressWindowTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancelling....
        /// </summary>
        public static string GridControlStringId_ProgressWindowTitleCancelling {
            get {
                return ResourceManager.GetString("GridControlStringId.ProgressWindowTitleCancelling", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data update has failed due to exception.
        ///More details provided below:
        ///{0}.
        /// </summary>
        public static string GridControlStringId_RefreshDataSourceFailed {
            // The stored text is a composite format string with one slot, {0}, after a fixed line
            // break. Callers must pass it through string.Format with exactly one argument. Passing
            // it on unformatted shows the literal "{0}", and a text with a second slot such as
            // "{1}" makes string.Format throw FormatException. The line break belongs to the
            // resource value, so translations have to keep it.
            get {
                // The key keeps the dotted "GridControlStringId." prefix while the property name
                // uses an underscore. Renaming the property leaves the lookup working, but the key
                // must match the .resx entry character for character. GetString matches names
                // case-sensitively by default, so a mismatch returns null rather than throwing.
                return ResourceManager.GetString("GridControlStringId.RefreshDataSourceFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Summaries.
        /// </summary>
        public static string GridControlStringId_SummaryEditorFormItemsTabCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.SummaryEditorFormItemsTabCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Move Down.
        /// </summary>
        public static string GridControlStringId_SummaryEditorFormMoveItemDownCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.SummaryEditorFormMoveItemDownCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Move Up.
        /// </summary>
        public static string GridControlStringId_SummaryEditorFormMoveItemUpCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.SummaryEditorFormMoveItemUpCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order And Alignment.
        /// </summary>
        public static string GridControlStringId_SummaryEditorFormOrderAndAlignmentTabCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.SummaryEditorFormOrderAndAlignmentTabCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Left Side.
        /// </summary>
        public static string GridControlStringId_SummaryEditorFormOrderLeftSide {
            get {
                return ResourceManager.GetString("GridControlStringId.SummaryEditorFormOrderLeftSide", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Right Side.
        /// </summary>
        public static string GridControlStringId_SummaryEditorFormOrderRightSide {
            get {
                return ResourceManager.GetString("GridControlStringId.SummaryEditorFormOrderRightSide", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order.
        /// </summary>
        public static string GridControlStringId_SummaryEditorFormOrderTabCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.SummaryEditorFormOrderTabCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}{1}{2}.
        /// </summary>
        public static string GridControlStringId_SummaryItemsSeparator {
            // The text is a format string with three slots, {0}{1}{2}, and no literal separator
            // between them. Callers must supply exactly three arguments. For example, "Sum=10", ",
            // " and "Max=5" give "Sum=10, Max=5". A translation that drops a slot silently loses
            // one argument, and one that adds "{3}" throws FormatException during formatting.
            get {
                // With three slots the caller controls the text between items, so a locale can
                // reorder the slots without any code change.
                return ResourceManager.GetString("GridControlStringId.SummaryItemsSeparator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Total Summary Customization.
        /// </summary>
        public static string GridControlStringId_TotalSummaryEditorFormCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.TotalSummaryEditorFormCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Total Summary Panel Customization.
        /// </summary>
        public static string GridControlStringId_TotalSummaryPanelEditorFormCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.TotalSummaryPanelEditorFormCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to (Unknown).
        /// </summary>
        public static string GridControlStringId_UnknownCount {
            get {
                // "(Unknown)" is stored with its parentheses, so callers insert it as-is where a
                // count is not available.
                return ResourceManager.GetString("GridControlStringId.UnknownCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string GridControlStringId_UpdateRowButtonsAdd {
            get {
                return ResourceManager.GetString("GridControlStringId.UpdateRowButtonsAdd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string GridControlStringId_UpdateRowButtonsCancel {
            get {
                // This text is kept separate from GridControlStringId_ProgressWindowCancel even
                // though both read "Cancel". A translator may need a different word for each
                // context.
                return ResourceManager.GetString("GridControlStringId.UpdateRowButtonsCancel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        public static string GridControlStringId_UpdateRowButtonsUpdate {
            get {
                return ResourceManager.GetString("GridControlStringId.UpdateRowButtonsUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More Items....
        /// </summary>
        public static string HamburgerMenuStringId_SubMenuMoreButtonText {
            get {
                // The HamburgerMenu keys use the dotted prefix like the grid keys. The property
                // name's underscore maps to a dot in the key.
                return ResourceManager.GetString("HamburgerMenuStringId.SubMenuMoreButtonText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Themes.
        /// </summary>
        public static string HamburgerMenuStringId_ThemeSelectorCaption {
            get {
                return ResourceManager.GetString("HamburgerMenuStringId.ThemeSelectorCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Available Items.
        /// </summary>
        public static string LayoutControl_Customization_AvailableItems {
            get {
                // The LayoutControl and LayoutGroup keys use an underscore after the prefix, not a
                // dot. The key for this group is therefore identical to the property name. Do not
                // "normalise" these keys to the dotted form, or the lookups will return null.
                return ResourceManager.GetString("LayoutControl_Customization_AvailableItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New Group Box.
        /// </summary>
        public static string LayoutControl_Customization_NewGroupBox {
            get {
                return ResourceManager.GetString("LayoutControl_Customization_NewGroupBox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New Items.
        /// </summary>
        public static string LayoutControl_Customization_NewItems {
            get {
                return ResourceManager.GetString("LayoutControl_Customization_NewItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tab Group.
        /// </summary>
        public static string LayoutControl_Customization_NewTabbedGroup {
            get {
                return ResourceManager.GetString("LayoutControl_Customization_NewTabbedGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rename....
        /// </summary>
        public static string LayoutControl_Customization_Rename {
            get {
                return ResourceManager.GetString("LayoutControl_Customization_Rename", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        public static string LayoutGroup_TabHeader_Default {
            get {
                // The key equals the property name here, unlike the dotted GridControlStringId,
                // NavBarStringId, NavigationStringId, OfficeStringId and HamburgerMenuStringId
                // keys.
                return ResourceManager.GetString("LayoutGroup_TabHeader_Default", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Empty.
        /// </summary>
        public static string LayoutGroup_TabHeader_Empty {
            get {
                return ResourceManager.GetString("LayoutGroup_TabHeader_Empty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NavBarGroup is already added to another NavBar..
        /// </summary>
        public static string NavBarStringId_GroupIsAlreadyAddedToAnotherNavBarException {
            get {
                // This text is meant as an exception message; the trailing ".." in the summary is
                // the sentence's own full stop followed by the summary's. If the key is missing, a
                // caller building an exception from it gets a null message, and the runtime then
                // substitutes its default text.
                return ResourceManager.GetString("NavBarStringId.GroupIsAlreadyAddedToAnotherNavBarException", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NavBarItem is already added to another NavBarGroup..
        /// </summary>
        public static string NavBarStringId_ItemIsAlreadyAddedToAnotherGroupException {
            get {
                // This is an exception message like the NavBarGroup one above. Both must stay
                // translatable as full sentences, since they are shown verbatim.
                return ResourceManager.GetString("NavBarStringId.ItemIsAlreadyAddedToAnotherGroupException", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add or Remove Buttons.
        /// </summary>
        public static string NavBarStringId_NavPaneMenuAddRemoveButtons {
            get {
                return ResourceManager.GetString("NavBarStringId.NavPaneMenuAddRemoveButtons", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Fewer Buttons.
        /// </summary>
        public static string NavBarStringId_NavPaneMenuShowFewerButtons {
            get {
                return ResourceManager.GetString("NavBarStringId.NavPaneMenuShowFewerButtons", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show More Buttons.
        /// </summary>
        public static string NavBarStringId_NavPaneMenuShowMoreButtons {
            get {
                return ResourceManager.GetString("NavBarStringId.NavPaneMenuShowMoreButtons", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string NavigationStringId_CustomizationForm_CancelButton {
            get {
                return ResourceManager.GetString("NavigationStringId.CustomizationForm_CancelButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Configure Options.
        /// </summary>
        public static string NavigationStringId_CustomizationForm_Caption {
            get {
                return ResourceManager.GetString("NavigationStringId.CustomizationForm_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Is Compact:.
        /// </summary>
        public static string NavigationStringId_CustomizationForm_CompactModeCheckLabel {
            get {
                // The stored label ends with a colon, "Is Compact:", while the menu text below,
                // NavigationStringId_CustomizationMenu_IsCompact, has none. The two are separate
                // keys for form and menu.
                return ResourceManager.GetString("NavigationStringId.CustomizationForm_CompactModeCheckLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Display order:.
        /// </summary>
        public static string NavigationStringId_CustomizationForm_DisplayOrderLabel {
            get {
                return ResourceManager.GetString("NavigationStringId.CustomizationForm_DisplayOrderLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Maximum items count:.
        /// </summary>
        public static string NavigationStringId_CustomizationForm_MaximumItemsCountLabel {
            get {
                return ResourceManager.GetString("NavigationStringId.CustomizationForm_MaximumItemsCountLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string NavigationStringId_CustomizationForm_OKButton {
            get {
                return ResourceManager.GetString("NavigationStringId.CustomizationForm_OKButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        public static string NavigationStringId_CustomizationForm_ResetButton {
            get {
                return ResourceManager.GetString("NavigationStringId.CustomizationForm_ResetButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Is Compact.
        /// </summary>
        public static string NavigationStringId_CustomizationMenu_IsCompact {
            get {
                return ResourceManager.GetString("NavigationStringId.CustomizationMenu_IsCompact", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Max Items Count.
        /// </summary>
        public static string NavigationStringId_CustomizationMenu_MaxItemsCount {
            get {
                return ResourceManager.GetString("NavigationStringId.CustomizationMenu_MaxItemsCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Navigation Options.
        /// </summary>
        public static string NavigationStringId_CustomizationMenu_NavigationOptions {
            get {
                return ResourceManager.GetString("NavigationStringId.CustomizationMenu_NavigationOptions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit Hyperlink.
        /// </summary>
        public static string OfficeStringId_Caption_EditHyperlinkForm {
            get {
                return ResourceManager.GetString("OfficeStringId.Caption_EditHyperlinkForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit the hyperlink.
        /// </summary>
        public static string OfficeStringId_Caption_EditHyperlinkFormDescription {
            get {
                return ResourceManager.GetString("OfficeStringId.Caption_EditHyperlinkFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Insert Hyperlink.
        /// </summary>
        public static string OfficeStringId_Caption_InsertHyperlinkForm {
            get {
                return ResourceManager.GetString("OfficeStringId.Caption_InsertHyperlinkForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter the hyperlink below.
        /// </summary>
        public static string OfficeStringId_Caption_InsertHyperlinkFormDescription {
            get {
                return ResourceManager.GetString("OfficeStringId.Caption_InsertHyperlinkFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Centimeters.
        /// </summary>
        public static string OfficeStringId_Caption_UnitCentimeters {
            get {
                // The unit names are display captions only. No conversion factor lives here, so
                // changing a caption has no effect on measurement values.
                return ResourceManager.GetString("OfficeStringId.Caption_UnitCentimeters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Inches.
        /// </summary>
        public static string OfficeStringId_Caption_UnitInches {
            get {
                return ResourceManager.GetString("OfficeStringId.Caption_UnitInches", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Millimeters.
        /// </summary>
        public static string OfficeStringId_Caption_UnitMillimeters {
            get {
                return ResourceManager.GetString("OfficeStringId.Caption_UnitMillimeters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Percent.
        /// </summary>
        public static string OfficeStringId_Caption_UnitPercent {
            get {
                // "Percent" sits among the length units but is not a length. Callers that list
                // units choose which captions apply.
                return ResourceManager.GetString("OfficeStringId.Caption_UnitPercent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Points.
        /// </summary>
        public static string OfficeStringId_Caption_UnitPoints {
            get {
                return ResourceManager.GetString("OfficeStringId.Caption_UnitPoints", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All Files.
        /// </summary>
        public static string OfficeStringId_FileFilterDescription_AllFiles {
            get {
                // These file-filter texts are descriptions only. They hold no extension patterns,
                // so a caller building a dialog filter string must append patterns such as "*.png"
                // itself.
                return ResourceManager.GetString("OfficeStringId.FileFilterDescription_AllFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All Supported Files.
        /// </summary>
        public static string OfficeStringId_FileFilterDescription_AllSupportedFiles {
            get {
                return ResourceManager.GetString("OfficeStringId.FileFilterDescription_AllSupportedFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bitmap Files.
        /// </summary>
        public static string OfficeStringId_FileFilterDescription_BitmapFiles {
            get {
                return ResourceManager.GetString("OfficeStringId.FileFilterDescription_BitmapFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EMF Files.
        /// </summary>
        public static string OfficeStringId_FileFilterDescription_EmfFiles {
            get {
                return ResourceManager.GetString("OfficeStringId.FileFilterDescription_EmfFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GIF Files.
        /// </summary>
        public static string OfficeStringId_FileFilterDescription_GifFiles {
            get {
                return ResourceManager.GetString("OfficeStringId.FileFilterDescription_GifFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to JPEG Files.
        /// </summary>
        public static string OfficeStringId_FileFilterDescription_JPEGFiles {
            get {
                return ResourceManager.GetString("OfficeStringId.FileFilterDescription_JPEGFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PNG Files.
        /// </summary>
        public static string OfficeStringId_FileFilterDescription_PNGFiles {
            get {
                return ResourceManager.GetString("OfficeStringId.FileFilterDescription_PNGFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SVG Files.
        /// </summary>
        public static string OfficeStringId_FileFilterDescription_SvgFiles {
            get {
                return ResourceManager.GetString("OfficeStringId.FileFilterDescription_SvgFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TIFF Files.
        /// </summary>
        public static string OfficeStringId_FileFilterDescription_TiffFiles {
            get {
                return ResourceManager.GetString("OfficeStringId.FileFilterDescription_TiffFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to WMF Files.
        /// </summary>
        public static string OfficeStringId_FileFilterDescription_WmfFiles {
            get {
                return ResourceManager.GetString("OfficeStringId.FileFilterDescription_WmfFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Center.
        /// </summary>
        public static string OfficeStringId_MenuCmd_AlignmentCenter {
            get {
                // Each alignment command has a caption key and a matching "...Description" key.
                // Tooltips read the description, so adding a command means adding both resource
                // entries.
                return ResourceManager.GetString("OfficeStringId.MenuCmd_AlignmentCenter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Centers text.
        /// </summary>
        public static string OfficeStringId_MenuCmd_AlignmentCenterDescription {
            get {
                // The descriptions are separate keys, so a missing description returns null even
                // when the caption exists.
                return ResourceManager.GetString("OfficeStringId.MenuCmd_AlignmentCenterDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Justified.
        /// </summary>
        public static string OfficeStringId_MenuCmd_AlignmentJustify {
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_AlignmentJustify", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Justifies text.
        /// </summary>
        public static string OfficeStringId_MenuCmd_AlignmentJustifyDescription {
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_AlignmentJustifyDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align Text Left.
        /// </summary>
        public static string OfficeStringId_MenuCmd_AlignmentLeft {
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_AlignmentLeft", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aligns text with the left margin.
        /// </summary>
        public static string OfficeStringId_MenuCmd_AlignmentLeftDescription {
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_AlignmentLeftDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align Text Right.
        /// </summary>
        public static string OfficeStringId_MenuCmd_AlignmentRight {
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_AlignmentRight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aligns text with the right margin.
        /// </summary>
        public static string OfficeStringId_MenuCmd_AlignmentRightDescription {
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_AlignmentRightDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Font Color.
        /// </summary>
        public static string OfficeStringId_MenuCmd_ChangeFontColor {
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ChangeFontColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Applies a color to the characters..
        /// </summary>
        public static string OfficeStringId_MenuCmd_ChangeFontColorDescription {
            get {
                // The description ends with its own full stop; the summary's ".." is that stop
                // followed by the summary's. The text is shown verbatim.
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ChangeFontColorDescription", resourceCulture);
            }
        }

        /// <summary>
        /// The font name command has no summary, so the neutral text lives only in the resource
        /// file. Lookup behaves like the other OfficeStringId members.
        /// </summary>
        public static string OfficeStringId_MenuCmd_ChangeFontName {
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ChangeFontName", resourceCulture);
            }
        }
    }
}

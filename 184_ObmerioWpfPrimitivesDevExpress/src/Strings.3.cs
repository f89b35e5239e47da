#pragma warning disable 1591

namespace Obmerio.Wpf.Primitives.DevExpress {
	using Autofac;
	
	
	/// <summary>
	///   Provides access to localized strings.
	/// </summary>
	public partial class Strings {

        /// <summary>
        /// Key mapping example: the property
        /// GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Stars3IconSet reads
        /// the key GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Stars3IconSet,
        /// so only the separator after GridControlStringId changes and every later underscore stays
        /// part of the key.
        /// </summary>
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Stars3IconSet {
			// Read-only with no setter, so the text can be changed only by editing the resource
			// entry, never by assigning the property.
			get {
				// The key is a literal and is not built from the property name at run time, so
				// renaming the property leaves the lookup intact, while any edit to the literal
				// has to match an existing resource entry name exactly.
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Stars3IconSet", resourceCulture);
			}
		}

		public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Symbols3CircledIconSet {
			get {
				// The culture argument is read on every call, so if resourceCulture changes
				// between two reads, the second read returns the text for the new culture; no
				// earlier result is kept.
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Symbols3CircledIconSet", resourceCulture);
			}
		}

		/// <summary>
		/// Circled and uncircled symbol sets read separate keys, so each label is localized on its
		/// own even when the two texts share most of their wording.
		/// </summary>
		public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Symbols3UncircledIconSet {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Symbols3UncircledIconSet", resourceCulture);
			}
		}

		public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_TrafficLights3RimmedIconSet {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_TrafficLights3RimmedIconSet", resourceCulture);
			}
		}

		/// <summary>
		/// These names differ only in Rimmed versus Unrimmed; a getter copied to add another entry
		/// needs both its property name and its key literal changed, or the new property quietly
		/// returns the old text.
		/// </summary>
		public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_TrafficLights3UnrimmedIconSet {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_TrafficLights3UnrimmedIconSet", resourceCulture);
			}
		}

		public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_TrafficLights4IconSet {
			get {
				// Whatever GetString yields for a key or culture that has no entry is handed
				// straight back; this getter adds no default text of its own.
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_TrafficLights4IconSet", resourceCulture);
			}
		}

		public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Triangles3IconSet {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Triangles3IconSet", resourceCulture);
			}
		}

		/// <summary>
		/// The three TextThatContainsDialog entries, Connector, Description and Title, are
		/// independent lookups: reading Title neither loads nor checks the other two.
		/// </summary>
		public static string GridControlStringId_ConditionalFormatting_TextThatContainsDialog_Connector {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_TextThatContainsDialog_Connector", resourceCulture);
			}
		}

		public static string GridControlStringId_ConditionalFormatting_TextThatContainsDialog_Description {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_TextThatContainsDialog_Description", resourceCulture);
			}
		}

		public static string GridControlStringId_ConditionalFormatting_TextThatContainsDialog_Title {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_TextThatContainsDialog_Title", resourceCulture);
			}
		}

		/// <summary>
		/// Top10ItemsDialog and Top10PercentDialog keys differ only in Items versus Percent; their
		/// Connector, Description and Title texts each resolve through their own key, six lookups
		/// in all for the two dialogs.
		/// </summary>
		public static string GridControlStringId_ConditionalFormatting_Top10ItemsDialog_Connector {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Top10ItemsDialog_Connector", resourceCulture);
			}
		}

		public static string GridControlStringId_ConditionalFormatting_Top10ItemsDialog_Description {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Top10ItemsDialog_Description", resourceCulture);
			}
		}

		/// <summary>
		/// The Title text is returned exactly as stored; no trimming or case change is applied
		/// before it reaches the caller.
		/// </summary>
		public static string GridControlStringId_ConditionalFormatting_Top10ItemsDialog_Title {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Top10ItemsDialog_Title", resourceCulture);
			}
		}

		public static string GridControlStringId_ConditionalFormatting_Top10PercentDialog_Connector {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Top10PercentDialog_Connector", resourceCulture);
			}
		}

		public static string GridControlStringId_ConditionalFormatting_Top10PercentDialog_Description {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Top10PercentDialog_Description", resourceCulture);
			}
		}

		public static string GridControlStringId_ConditionalFormatting_Top10PercentDialog_Title {
			get {
				return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Top10PercentDialog_Title", resourceCulture);
			}
		}

		/// <summary>
		/// Date filter names begin here; for example
		/// GridControlStringId_DateFiltering_BeyondFilterName reads
		/// GridControlStringId.DateFiltering_BeyondFilterName. These getters only supply labels and
		/// compute no date range.
		/// </summary>
		public static string GridControlStringId_DateFiltering_BeyondFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_BeyondFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_BeyondThisYearFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_BeyondThisYearFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_EarlierFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_EarlierFilterName", resourceCulture);
			}
		}

		/// <summary>
		/// EarlierThisMonth, EarlierThisWeek and EarlierThisYear are three distinct keys, so
		/// changing the wording of one period leaves the other two unchanged.
		/// </summary>
		public static string GridControlStringId_DateFiltering_EarlierThisMonthFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_EarlierThisMonthFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_EarlierThisWeekFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_EarlierThisWeekFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_EarlierThisYearFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_EarlierThisYearFilterName", resourceCulture);
			}
		}

		/// <summary>
		/// Only the label text is returned; nothing in this getter inspects row values or decides
		/// which values count as empty.
		/// </summary>
		public static string GridControlStringId_DateFiltering_EmptyFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_EmptyFilterName", resourceCulture);
			}
		}

		/// <summary>
		/// Like its neighbours, this getter takes no date argument, so the returned label cannot
		/// contain the chosen date unless a caller inserts it afterwards.
		/// </summary>
		public static string GridControlStringId_DateFiltering_FilterBySpecificDateFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_FilterBySpecificDateFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_LastWeekFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_LastWeekFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_LaterThisMonthFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_LaterThisMonthFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_LaterThisWeekFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_LaterThisWeekFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_LaterThisYearFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_LaterThisYearFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_NextWeekFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_NextWeekFilterName", resourceCulture);
			}
		}

		/// <summary>
		/// PriorToThisYear and EarlierThisYear read separate entries, so the two labels can be
		/// localized differently even where their meanings are close.
		/// </summary>
		public static string GridControlStringId_DateFiltering_PriorToThisYearFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_PriorToThisYearFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_ShowAllFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_ShowAllFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_ThisMonthFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_ThisMonthFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_ThisWeekFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_ThisWeekFilterName", resourceCulture);
			}
		}

		/// <summary>
		/// Today, Tomorrow and Yesterday read three separate keys; the properties in this date
		/// block sit in name order rather than date order, and that order has no effect on any
		/// lookup.
		/// </summary>
		public static string GridControlStringId_DateFiltering_TodayFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_TodayFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_TomorrowFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_TomorrowFilterName", resourceCulture);
			}
		}

		public static string GridControlStringId_DateFiltering_YesterdayFilterName {
			get {
				return ResourceManager.GetString("GridControlStringId.DateFiltering_YesterdayFilterName", resourceCulture);
			}
		}

		/// <summary>
		/// Drag-and-drop texts start here; GridControlStringId_DDExtensionsAddRows maps to
		/// GridControlStringId.DDExtensionsAddRows, where the dot replaces the only underscore in
		/// the name.
		/// </summary>
		public static string GridControlStringId_DDExtensionsAddRows {
			get {
				return ResourceManager.GetString("GridControlStringId.DDExtensionsAddRows", resourceCulture);
			}
		}

		public static string GridControlStringId_DDExtensionsCannotDropHere {
			get {
				return ResourceManager.GetString("GridControlStringId.DDExtensionsCannotDropHere", resourceCulture);
			}
		}

		/// <summary>
		/// DraggingMultipleRows and DraggingOneRow are separate entries, so singular or plural
		/// wording comes from whichever property is read; this class holds no count-based selection
		/// between them.
		/// </summary>
		public static string GridControlStringId_DDExtensionsDraggingMultipleRows {
			get {
				return ResourceManager.GetString("GridControlStringId.DDExtensionsDraggingMultipleRows", resourceCulture);
			}
		}

		public static string GridControlStringId_DDExtensionsDraggingOneRow {
			get {
				return ResourceManager.GetString("GridControlStringId.DDExtensionsDraggingOneRow", resourceCulture);
			}
		}

		/// <summary>
		/// InsertAfter and InsertBefore are independent keys; swapping their texts in the resources
		/// would swap what both properties return without any change here.
		/// </summary>
		public static string GridControlStringId_DDExtensionsInsertAfter {
			get {
				return ResourceManager.GetString("GridControlStringId.DDExtensionsInsertAfter", resourceCulture);
			}
		}

		public static string GridControlStringId_DDExtensionsInsertBefore {
			get {
				return ResourceManager.GetString("GridControlStringId.DDExtensionsInsertBefore", resourceCulture);
			}
		}

		public static string GridControlStringId_DDExtensionsMoveToChildrenCollection {
			get {
				return ResourceManager.GetString("GridControlStringId.DDExtensionsMoveToChildrenCollection", resourceCulture);
			}
		}

		/// <summary>
		/// MoveToGroup and MoveToChildrenCollection each keep their own key, so a new drop target
		/// needs its own property and resource entry.
		/// </summary>
		public static string GridControlStringId_DDExtensionsMoveToGroup {
			get {
				return ResourceManager.GetString("GridControlStringId.DDExtensionsMoveToGroup", resourceCulture);
			}
		}

		public static string GridControlStringId_DDExtensionsRow {
			get {
				return ResourceManager.GetString("GridControlStringId.DDExtensionsRow", resourceCulture);
			}
		}

		/// <summary>
		/// The returned text is the raw resource value; if it holds composite-format placeholders,
		/// none are filled here, and that has to happen where the summary is formatted.
		/// </summary>
		public static string GridControlStringId_DefaultGroupColumnSummaryFormatString_Avg {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupColumnSummaryFormatString_Avg", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupColumnSummaryFormatString_Count {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupColumnSummaryFormatString_Count", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupColumnSummaryFormatString_Max {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupColumnSummaryFormatString_Max", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupColumnSummaryFormatString_Min {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupColumnSummaryFormatString_Min", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupColumnSummaryFormatString_Sum {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupColumnSummaryFormatString_Sum", resourceCulture);
			}
		}

		/// <summary>
		/// InSameColumn variants are keyed apart from the plain ones, so for Avg two different
		/// texts can exist: GridControlStringId.DefaultGroupColumnSummaryFormatString_Avg and
		/// GridControlStringId.DefaultGroupColumnSummaryFormatStringInSameColumn_Avg.
		/// </summary>
		public static string GridControlStringId_DefaultGroupColumnSummaryFormatStringInSameColumn_Avg {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupColumnSummaryFormatStringInSameColumn_Avg", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupColumnSummaryFormatStringInSameColumn_Count {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupColumnSummaryFormatStringInSameColumn_Count", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupColumnSummaryFormatStringInSameColumn_Max {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupColumnSummaryFormatStringInSameColumn_Max", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupColumnSummaryFormatStringInSameColumn_Min {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupColumnSummaryFormatStringInSameColumn_Min", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupColumnSummaryFormatStringInSameColumn_Sum {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupColumnSummaryFormatStringInSameColumn_Sum", resourceCulture);
			}
		}

		/// <summary>
		/// Group column and total summaries in this block each come as five plain and five
		/// InSameColumn properties, for Avg, Count, Max, Min and Sum; editing one resource entry
		/// affects only the property that reads that key.
		/// </summary>
		public static string GridControlStringId_DefaultGroupSummaryFormatString_Avg {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupSummaryFormatString_Avg", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupSummaryFormatString_Count {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupSummaryFormatString_Count", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupSummaryFormatString_Max {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupSummaryFormatString_Max", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupSummaryFormatString_Min {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupSummaryFormatString_Min", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultGroupSummaryFormatString_Sum {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultGroupSummaryFormatString_Sum", resourceCulture);
			}
		}

		/// <summary>
		/// Example for the total summary: GridControlStringId_DefaultTotalSummaryFormatString_Avg
		/// reads GridControlStringId.DefaultTotalSummaryFormatString_Avg, with the underscore
		/// before Avg kept as part of the key.
		/// </summary>
		public static string GridControlStringId_DefaultTotalSummaryFormatString_Avg {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultTotalSummaryFormatString_Avg", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultTotalSummaryFormatString_Count {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultTotalSummaryFormatString_Count", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultTotalSummaryFormatString_Max {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultTotalSummaryFormatString_Max", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultTotalSummaryFormatString_Min {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultTotalSummaryFormatString_Min", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultTotalSummaryFormatString_Sum {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultTotalSummaryFormatString_Sum", resourceCulture);
			}
		}

		/// <summary>
		/// Total and group column InSameColumn keys differ in their Total or GroupColumn part, so
		/// the same aggregate name, Avg here, points to two unrelated entries.
		/// </summary>
		public static string GridControlStringId_DefaultTotalSummaryFormatStringInSameColumn_Avg {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultTotalSummaryFormatStringInSameColumn_Avg", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultTotalSummaryFormatStringInSameColumn_Count {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultTotalSummaryFormatStringInSameColumn_Count", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultTotalSummaryFormatStringInSameColumn_Max {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultTotalSummaryFormatStringInSameColumn_Max", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultTotalSummaryFormatStringInSameColumn_Min {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultTotalSummaryFormatStringInSameColumn_Min", resourceCulture);
			}
		}

		public static string GridControlStringId_DefaultTotalSummaryFormatStringInSameColumn_Sum {
			get {
				return ResourceManager.GetString("GridControlStringId.DefaultTotalSummaryFormatStringInSameColumn_Sum", resourceCulture);
			}
		}

		/// <summary>
		/// Caption text only: this getter neither raises nor reports any deletion error.
		/// </summary>
		public static string GridControlStringId_DeletionErrorCaption {
			get {
				return ResourceManager.GetString("GridControlStringId.DeletionErrorCaption", resourceCulture);
			}
		}

		/// <summary>
		/// DialogEditFormBehavior_Cancel and EditForm_Cancel look alike but read different keys, so
		/// the two Cancel texts can differ per culture and have to be edited separately.
		/// </summary>
		public static string GridControlStringId_DialogEditFormBehavior_Cancel {
			get {
				return ResourceManager.GetString("GridControlStringId.DialogEditFormBehavior_Cancel", resourceCulture);
			}
		}

		public static string GridControlStringId_DialogEditFormBehavior_Save {
			get {
				return ResourceManager.GetString("GridControlStringId.DialogEditFormBehavior_Save", resourceCulture);
			}
		}

		public static string GridControlStringId_EditForm_Cancel {
			get {
				return ResourceManager.GetString("GridControlStringId.EditForm_Cancel", resourceCulture);
			}
		}

		/// <summary>
		/// EditForm_Cancel and EditForm_CancelButton are also distinct keys; a change meant for the
		/// button label belongs in the CancelButton entry only.
		/// </summary>
		public static string GridControlStringId_EditForm_CancelButton {
			get {
				return ResourceManager.GetString("GridControlStringId.EditForm_CancelButton", resourceCulture);
			}
		}

		/// <summary>
		/// Modified and Warning texts are fetched on demand like the rest; no edit state is tracked
		/// here to decide when either is shown.
		/// </summary>
		public static string GridControlStringId_EditForm_Modified {
			get {
				return ResourceManager.GetString("GridControlStringId.EditForm_Modified", resourceCulture);
			}
		}

		public static string GridControlStringId_EditForm_UpdateButton {
			get {
				return ResourceManager.GetString("GridControlStringId.EditForm_UpdateButton", resourceCulture);
			}
		}

		public static string GridControlStringId_EditForm_Warning {
			get {
				return ResourceManager.GetString("GridControlStringId.EditForm_Warning", resourceCulture);
			}
		}

		/// <summary>
		/// Returned unformatted; any values that belong inside the error panel text have to be
		/// supplied by whoever formats this string.
		/// </summary>
		public static string GridControlStringId_ErrorPanelTextFormatString {
			get {
				return ResourceManager.GetString("GridControlStringId.ErrorPanelTextFormatString", resourceCulture);
			}
		}

		public static string GridControlStringId_ErrorWindowTitle {
			get {
				return ResourceManager.GetString("GridControlStringId.ErrorWindowTitle", resourceCulture);
			}
		}

		/// <summary>
		/// Excel-style filter popup texts start here;
		/// GridControlStringId_ExcelColumnFilterPopupClearFilter reads
		/// GridControlStringId.ExcelColumnFilterPopupClearFilter.
		/// </summary>
		public static string GridControlStringId_ExcelColumnFilterPopupClearFilter {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupClearFilter", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupConditionPeer {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupConditionPeer", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupEnterValue {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupEnterValue", resourceCulture);
			}
		}

		/// <summary>
		/// FilterBetweenFrom and FilterBetweenTo are two lookups, so each bound of a range label is
		/// localized on its own.
		/// </summary>
		public static string GridControlStringId_ExcelColumnFilterPopupFilterBetweenFrom {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupFilterBetweenFrom", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupFilterBetweenTo {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupFilterBetweenTo", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupFilterRulesTabCaption {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupFilterRulesTabCaption", resourceCulture);
			}
		}

		/// <summary>
		/// The SearchNullText family, plain plus All, Date, Month and Year, gives five separate
		/// keys, with no shared lookup between them or with the SearchScope properties that follow.
		/// </summary>
		public static string GridControlStringId_ExcelColumnFilterPopupSearchNullText {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSearchNullText", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupSearchNullTextAll {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSearchNullTextAll", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupSearchNullTextDate {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSearchNullTextDate", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupSearchNullTextMonth {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSearchNullTextMonth", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupSearchNullTextYear {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSearchNullTextYear", resourceCulture);
			}
		}

		/// <summary>
		/// SearchScopeAll, Day, Month and Year read four independent entries; adding another scope
		/// needs a new property with a matching key.
		/// </summary>
		public static string GridControlStringId_ExcelColumnFilterPopupSearchScopeAll {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSearchScopeAll", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupSearchScopeDay {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSearchScopeDay", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupSearchScopeMonth {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSearchScopeMonth", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupSearchScopeYear {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSearchScopeYear", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupSelectDate {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSelectDate", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupSelectValue {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupSelectValue", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupValuePeer {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupValuePeer", resourceCulture);
			}
		}

		public static string GridControlStringId_ExcelColumnFilterPopupValuesTabCaption {
			get {
				return ResourceManager.GetString("GridControlStringId.ExcelColumnFilterPopupValuesTabCaption", resourceCulture);
			}
		}

		/// <summary>
		/// Columns and ColumnsAndBands search texts are separate keys, so one can change without
		/// touching the other.
		/// </summary>
		public static string GridControlStringId_ExtendedColumnChooserSearchColumns {
			get {
				return ResourceManager.GetString("GridControlStringId.ExtendedColumnChooserSearchColumns", resourceCulture);
			}
		}

		public static string GridControlStringId_ExtendedColumnChooserSearchColumnsAndBands {
			get {
				return ResourceManager.GetString("GridControlStringId.ExtendedColumnChooserSearchColumnsAndBands", resourceCulture);
			}
		}

		/// <summary>
		/// The default filter criteria text is a plain label from the resources; no filter
		/// expression is built or parsed here.
		/// </summary>
		public static string GridControlStringId_FilterCriteriaDefault {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterCriteriaDefault", resourceCulture);
			}
		}

		/// <summary>
		/// Names ending in Peer are looked up like the rest, the suffix being just part of the key:
		/// GridControlStringId.FilterEditorAddChildConditionPeer.
		/// </summary>
		public static string GridControlStringId_FilterEditorAddChildConditionPeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterEditorAddChildConditionPeer", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterEditorAddNewConditionPeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterEditorAddNewConditionPeer", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterEditorCustomExpression {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterEditorCustomExpression", resourceCulture);
			}
		}

		/// <summary>
		/// Message text only; the getter itself does not check whether any filter editor is
		/// editable.
		/// </summary>
		public static string GridControlStringId_FilterEditorNotEditableMessage {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterEditorNotEditableMessage", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterEditorOperatorPeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterEditorOperatorPeer", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterEditorPropertyPeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterEditorPropertyPeer", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterEditorRemoveConditionPeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterEditorRemoveConditionPeer", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterEditorTitle {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterEditorTitle", resourceCulture);
			}
		}

		/// <summary>
		/// Returned raw, so any values meant for this master-detail caption format have to be
		/// inserted by the code that formats it.
		/// </summary>
		public static string GridControlStringId_FilterPanelCaptionFormatStringForMasterDetail {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterPanelCaptionFormatStringForMasterDetail", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterPanelClearPeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterPanelClearPeer", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterPanelCollapsePeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterPanelCollapsePeer", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterPanelEditPeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterPanelEditPeer", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterPanelEnablePeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterPanelEnablePeer", resourceCulture);
			}
		}

		public static string GridControlStringId_FilterPanelExpandPeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterPanelExpandPeer", resourceCulture);
			}
		}

		/// <summary>
		/// FilterPanelMRUPeer follows the same mapping, giving the key
		/// GridControlStringId.FilterPanelMRUPeer.
		/// </summary>
		public static string GridControlStringId_FilterPanelMRUPeer {
			get {
				return ResourceManager.GetString("GridControlStringId.FilterPanelMRUPeer", resourceCulture);
			}
		}

		/// <summary>
		/// Collapse and expand tooltips are two keys, so each direction has its own localized text.
		/// </summary>
		public static string GridControlStringId_GridCardCollapseButtonTooltip {
			get {
				return ResourceManager.GetString("GridControlStringId.GridCardCollapseButtonTooltip", resourceCulture);
			}
		}

		public static string GridControlStringId_GridCardExpandButtonTooltip {
			get {
				return ResourceManager.GetString("GridControlStringId.GridCardExpandButtonTooltip", resourceCulture);
			}
		}

		public static string GridControlStringId_GridGroupPanelText {
			get {
				return ResourceManager.GetString("GridControlStringId.GridGroupPanelText", resourceCulture);
			}
		}

		/// <summary>
		/// The group row display format is handed back unfilled; the getter knows nothing about the
		/// group values that may be placed into it.
		/// </summary>
		public static string GridControlStringId_GridGroupRowDisplayTextFormat {
			get {
				return ResourceManager.GetString("GridControlStringId.GridGroupRowDisplayTextFormat", resourceCulture);
			}
		}

		public static string GridControlStringId_GridNewRowText {
			get {
				return ResourceManager.GetString("GridControlStringId.GridNewRowText", resourceCulture);
			}
		}

		/// <summary>
		/// The whole entry comes back as one string; this getter does no splitting or parsing of
		/// its content.
		/// </summary>
		public static string GridControlStringId_GridOutlookIntervals {
			get {
				return ResourceManager.GetString("GridControlStringId.GridOutlookIntervals", resourceCulture);
			}
		}

		public static string GridControlStringId_GroupPanelDisplayFormatStringForMasterDetail {
			get {
				return ResourceManager.GetString("GridControlStringId.GroupPanelDisplayFormatStringForMasterDetail", resourceCulture);
			}
		}

		public static string GridControlStringId_GroupSummaryEditorFormCaption {
			get {
				return ResourceManager.GetString("GridControlStringId.GroupSummaryEditorFormCaption", resourceCulture);
			}
		}

		public static string GridControlStringId_HeaderFiltered {
			get {
				return ResourceManager.GetString("GridControlStringId.HeaderFiltered", resourceCulture);
			}
		}

		/// <summary>
		/// Only the message text is fetched here; reading it throws nothing, and any exception that
		/// uses it is created elsewhere.
		/// </summary>
		public static string GridControlStringId_InvalidRowExceptionMessage {
			get {
				return ResourceManager.GetString("GridControlStringId.InvalidRowExceptionMessage", resourceCulture);
			}
		}

		public static string GridControlStringId_InvalidValueErrorMessage {
			get {
				return ResourceManager.GetString("GridControlStringId.InvalidValueErrorMessage", resourceCulture);
			}
		}

		/// <summary>
		/// LoadMore, Refresh, RefreshMessage and Retry are four independent lookups for loading-row
		/// texts, none of which depends on another.
		/// </summary>
		public static string GridControlStringId_LoadingRowLoadMore {
			get {
				return ResourceManager.GetString("GridControlStringId.LoadingRowLoadMore", resourceCulture);
			}
		}

		public static string GridControlStringId_LoadingRowRefresh {
			get {
				return ResourceManager.GetString("GridControlStringId.LoadingRowRefresh", resourceCulture);
			}
		}

		public static string GridControlStringId_LoadingRowRefreshMessage {
			get {
				return ResourceManager.GetString("GridControlStringId.LoadingRowRefreshMessage", resourceCulture);
			}
		}

		public static string GridControlStringId_LoadingRowRetry {
			get {
				return ResourceManager.GetString("GridControlStringId.LoadingRowRetry", resourceCulture);
			}
		}

		/// <summary>
		/// MenuColumnBestFit and MenuColumnBestFitColumns differ only by the Columns suffix but
		/// read separate entries.
		/// </summary>
		public static string GridControlStringId_MenuColumnBestFit {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnBestFit", resourceCulture);
			}
		}

		public static string GridControlStringId_MenuColumnBestFitColumns {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnBestFitColumns", resourceCulture);
			}
		}

		public static string GridControlStringId_MenuColumnClearFilter {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnClearFilter", resourceCulture);
			}
		}

		public static string GridControlStringId_MenuColumnClearSorting {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnClearSorting", resourceCulture);
			}
		}

		/// <summary>
		/// The plain MenuColumnConditionalFormatting key and the longer keys that extend it with an
		/// underscore, such as GridControlStringId.MenuColumnConditionalFormatting_ClearRules, are
		/// independent lookups.
		/// </summary>
		public static string GridControlStringId_MenuColumnConditionalFormatting {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting", resourceCulture);
			}
		}

		public static string GridControlStringId_MenuColumnConditionalFormatting_ClearRules {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_ClearRules", resourceCulture);
			}
		}

		/// <summary>
		/// FromAllColumns and FromCurrentColumns read separate keys, so the two clear-rule texts
		/// can be worded differently per culture.
		/// </summary>
		public static string GridControlStringId_MenuColumnConditionalFormatting_ClearRules_FromAllColumns {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_ClearRules_FromAllColumns", resourceCulture);
			}
		}

		public static string GridControlStringId_MenuColumnConditionalFormatting_ClearRules_FromCurrentColumns {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_ClearRules_FromCurrentColumns", resourceCulture);
			}
		}

		public static string GridControlStringId_MenuColumnConditionalFormatting_ColorScales {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_ColorScales", resourceCulture);
			}
		}

		public static string GridControlStringId_MenuColumnConditionalFormatting_DataBars {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_DataBars", resourceCulture);
			}
		}

		public static string GridControlStringId_MenuColumnConditionalFormatting_HighlightCellsRules {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_HighlightCellsRules", resourceCulture);
			}
		}

		/// <summary>
		/// The longest key here keeps every underscore after the dot:
		/// GridControlStringId.MenuColumnConditionalFormatting_HighlightCellsRules_ADateOccurring,
		/// two underscores in all.
		/// </summary>
		public static string GridControlStringId_MenuColumnConditionalFormatting_HighlightCellsRules_ADateOccurring {
			get {
				return ResourceManager.GetString("GridControlStringId.MenuColumnConditionalFormatting_HighlightCellsRules_ADateOccurring", resourceCulture);
			}
		}
	}
}

namespace Obmerio.Wpf.Primitives.DevExpress {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {

        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedFieldItemDelete {
            // The getter does a fresh lookup on every read and keeps no cached copy. A change to
            // resourceCulture, or to the current UI culture when resourceCulture is null,
            // therefore shows up on the next read without any reset.
            get {
                // The lookup key uses a dot after "SpreadsheetControlStringId" while the property
                // name uses an underscore, because a dot is not allowed in a C# identifier. Every
                // getter in this class follows that mapping, so a renamed resource entry must
                // change the string key here, not just the property name. If no culture in the
                // fallback chain has the key, GetString returns null, and callers get null rather
                // than an exception.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedFieldItemDelete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Fields.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedFieldItemFields {
            get {
                // The stored text contains "&" before the letter intended as the keyboard access
                // key. GetString returns the text unchanged, with the "&" still in it. Whatever
                // displays the caption decides how that marker is rendered. Translations should
                // keep exactly one "&" before a letter that appears in the translated word.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedFieldItemFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Formula:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedFieldItemFormula {
            get {
                // The stored text includes the "&" access-key marker and a trailing colon. Both
                // are part of the resource value, so translators control them per culture and the
                // code adds neither.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedFieldItemFormula", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to I&amp;nsert Field.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedFieldItemInsertField {
            get {
                // The "&" sits inside the word ("I&nsert"), not at its start. Captions in the same
                // dialog need distinct access letters, so the letter chosen for one entry depends
                // on the letters used by its neighbours.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedFieldItemInsertField", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to In&amp;sert Item.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedFieldItemInsertItem {
            get {
                // The "&" marks a letter different from the one used by the "Insert Field" entry
                // at line 43. That way the two captions in one dialog do not share an access key.
                // Keep that in mind when translating either entry.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedFieldItemInsertItem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to It&amp;ems.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedFieldItemItems {
            get {
                // The access-key letter here is chosen to avoid clashing with "&Fields" and the
                // other captions of the same calculated field/item dialog.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedFieldItemItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modify.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedFieldItemModify {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedFieldItemModify", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to N&amp;ame:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedFieldItemName {
            get {
                // The "&" marks the second letter ("N&ame") so that it does not collide with
                // another caption on the same form.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedFieldItemName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Solve Order.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedItemSolveOrder {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrder", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedItemSolveOrderCloseButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderCloseButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedItemSolveOrderDeleteButton {
            get {
                // This entry's neutral text is "Delete", the same as the entry read at line 16.
                // They are kept as separate keys so each dialog can be translated on its own.
                // Pointing both properties at one key would force one wording on both dialogs in
                // every culture.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderDeleteButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Solve order is defined by the position of item below.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedItemSolveOrderDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Move Down.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedItemSolveOrderMoveDownButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderMoveDownButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Move Up.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedItemSolveOrderMoveUpButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderMoveUpButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Solve Order.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableCalculatedItemSolveOrderTitle {
            get {
                // This entry's neutral text is "Solve Order", the same as the entry read at line
                // 88. One is a window title and the other is a caption inside the window, so
                // translators may want different wording. Keep the keys separate.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date Filter.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableDateFilterFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableDateFilterFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Use whole day.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableDateFilterUseWholeDay {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableDateFilterUseWholeDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add current selection to filter.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldFilterItemsFormAddSelectionToFilter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldFilterItemsFormAddSelectionToFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Filter Items.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldFilterItemsFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldFilterItemsFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldsButtonUpdate {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldsButtonUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Columns.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldsColumns {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldsColumns", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Defer Layout Update.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldsDeferLayoutUpdate {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldsDeferLayoutUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Filters.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldsFilters {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldsFilters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Field Selection in PivotTable.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldsFormChooseFields {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldsFormChooseFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Drag Fields to Lists in the Below Layout Section.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldsFormDragFields {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldsFormDragFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PivotTable Fields.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldsFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldsFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Number Format.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldsNumberFormat {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldsNumberFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rows.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldsRows {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldsRows", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Values.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableFieldsValues {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableFieldsValues", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &lt;Auto&gt;.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableGroupFieldAuto {
            get {
                // The neutral text is "<Auto>" with angle brackets. The XML doc comment above
                // shows them as "&lt;" and "&gt;" only because it is XML. The resource value
                // itself holds the plain characters.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableGroupFieldAuto", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Days.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableGroupFieldByDate {
            get {
                // The property name says "ByDate", but the neutral text is "&Days". The key, not
                // the displayed text, ties this entry to its control, so renaming the text does
                // not affect the binding.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableGroupFieldByDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Numbers.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableGroupFieldByNumber {
            get {
                // Like the "ByDate" entry, this key names the grouping mode, while the text is the
                // label shown for it.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableGroupFieldByNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ending &amp;at:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableGroupFieldEndingAt {
            get {
                // The access key is on "a" of "at". The paired entry at line 331 uses "t" so the
                // two range captions stay distinguishable by keyboard.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableGroupFieldEndingAt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Grouping.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableGroupFieldFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableGroupFieldFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Number of &amp;days:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableGroupFieldNumberOfDays {
            get {
                // The trailing colon and the "&" marker are part of the value, so this label reads
                // correctly next to an input field in every culture without extra formatting by
                // the caller.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableGroupFieldNumberOfDays", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Starting a&amp;t:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableGroupFieldStartingAt {
            get {
                // "a&t" puts the access key on the second letter of "at" because "Starting" and
                // "Ending" share letters with nearby captions. Translations need the same care to
                // avoid duplicate access keys.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableGroupFieldStartingAt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to And.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableLabelDateValueFilterFormAnd {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableLabelDateValueFilterFormAnd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to S&amp;how items for which the date:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableLabelFilterFormShowItemsForWhichTheDate {
            get {
                // "S&how" and "Show items f&or" (line 358) come from different filter forms. Each
                // picks its own access letter, so a translation should be checked against its own
                // form's other captions.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableLabelFilterFormShowItemsForWhichTheDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show items f&amp;or which the label:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableLabelFilterFormShowItemsForWhichTheLabel {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableLabelFilterFormShowItemsForWhichTheLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Label Filter.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableLabelFilterFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableLabelFilterFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;AutoSort.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableMoreSortOptionsAutoSort {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableMoreSortOptionsAutoSort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Grand Total.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableMoreSortOptionsGrandTotal {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableMoreSortOptionsGrandTotal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Sort Automatically.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableMoreSortOptionsSortAutomatically {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableMoreSortOptionsSortAutomatically", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort By:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableMoreSortOptionsSortBy {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableMoreSortOptionsSortBy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Select multiple items.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTablePageFieldFilterItemsSelectMultipleItems {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTablePageFieldFilterItemsSelectMultipleItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Base &amp;field:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableShowValuesAsFormBaseField {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableShowValuesAsFormBaseField", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Base &amp;item:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableShowValuesAsFormBaseItem {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableShowValuesAsFormBaseItem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Values As.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableShowValuesAsFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableShowValuesAsFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A to Z.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableSortOptionsAscending {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableSortOptionsAscending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Z to A.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableSortOptionsDescending {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableSortOptionsDescending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manual.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableSortOptionsManual {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableSortOptionsManual", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More Options....
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableSortOptionsMoreOptions {
            get {
                // The neutral text ends in an ellipsis ("More Options..."). The doc comment shows
                // four dots only because the generator appends its own period. The value itself
                // has three.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableSortOptionsMoreOptions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort Options.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableSortOptionsSortOptions {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableSortOptionsSortOptions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Summary.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableSortOptionsSummary {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableSortOptionsSummary", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;By:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableTop10FilterFormBy {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableTop10FilterFormBy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sho&amp;w:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableTop10FilterFormShow {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableTop10FilterFormShow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Top 10 Filter.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableTop10FilterFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableTop10FilterFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sho&amp;w items for which:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableValueFilterFormShowItemsForWhich {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableValueFilterFormShowItemsForWhich", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Value Filter.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_PivotTableValueFilterFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_PivotTableValueFilterFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contents.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectChartsheetFormContents {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectChartsheetFormContents", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Protect the sheet and the contents of locked cells.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectChartsheetFormDescription {
            get {
                // The neutral wording here differs from the entry read at line 736 by a single
                // "the". The two entries are independent, so editing one text does not change the
                // other.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectChartsheetFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Objects.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectChartsheetFormObjects {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectChartsheetFormObjects", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Password to unprotect sheet:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectChartsheetFormPassword {
            get {
                // This entry's neutral text is the same as the entry read at line 718. They belong
                // to different dialogs, chart sheet and worksheet, and stay separate keys so that
                // either can be reworded per culture without touching the other.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectChartsheetFormPassword", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Protect Chart.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectChartsheetFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectChartsheetFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Name.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeFormName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeFormName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Password:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeFormPassword {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeFormPassword", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Permissions....
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeFormPermissions {
            get {
                // The ellipsis and the "&" marker are both part of the stored value. Here the
                // access key is "P". The manager form's entry at line 691 uses "r" to avoid
                // clashing with "&Password" elsewhere.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeFormPermissions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Refers to Cells:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeFormReference {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeFormReference", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Enter the permission password, if it is required to edit a cell of this range, or click Permissions to add or remove specific users:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeFormSetPassword {
            get {
                // This is a long sentence that starts with an "&" marker. Labels this long may
                // wrap, and translations may be considerably longer than the neutral text.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeFormSetPassword", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refers to Cells.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeManagerFormColumnReference {
            get {
                // This is a column header with no "&" marker. It has the same words as the form
                // caption read at line 619, which does carry one. They are separate keys because
                // grid headers and form labels are rendered differently.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeManagerFormColumnReference", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeManagerFormColumnTitle {
            get {
                // This is a column header for the protected range list. It is a separate entry
                // from the form-level "&Name" caption at line 592.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeManagerFormColumnTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Delete....
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeManagerFormDelete {
            get {
                // The "&Delete..." entry in the range manager is independent of the pivot "Delete"
                // entries at lines 16 and 106.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeManagerFormDelete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ranges that require a permission to edit:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeManagerFormDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeManagerFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Modify....
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeManagerFormModify {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeManagerFormModify", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;New....
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeManagerFormNew {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeManagerFormNew", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pe&amp;rmissions....
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeManagerFormPermissions {
            get {
                // The access key is on the "r" ("Pe&rmissions"), unlike line 610 which uses "P".
                // The manager form has other captions starting with "P", so this entry keeps its
                // own letter.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeManagerFormPermissions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reg&amp;ion Permissions.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeManagerFormPermissionsDescription {
            get {
                // The property name ends in "Description", but the value "Reg&ion Permissions" is
                // a short captioned label with an access key, not a sentence.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeManagerFormPermissionsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Region Protection.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectedRangeManagerFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectedRangeManagerFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Password to unprotect sheet:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectSheetFormPassword {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectSheetFormPassword", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Allow &amp;all users of this sheet to:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectSheetFormPermissions {
            get {
                // The "&" marks "a" in "all", inside the sentence, so it does not clash with
                // "&Password" on the same protect-sheet form.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectSheetFormPermissions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Protect the sheet and contents of locked cells.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectSheetFormProtectSheet {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectSheetFormProtectSheet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Protect Sheet.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectSheetFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectSheetFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Password to unprotect workbook:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectWorkbookFormPassword {
            get {
                // The workbook password caption mirrors the sheet ones at lines 574 and 718 but is
                // worded for the workbook. It is a separate key.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectWorkbookFormPassword", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Protected workbook items.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectWorkbookFormProtectedObjects {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectWorkbookFormProtectedObjects", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Structure.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectWorkbookFormStructure {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectWorkbookFormStructure", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Protect Workbook.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectWorkbookFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectWorkbookFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Windows.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ProtectWorkbookFormWindows {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ProtectWorkbookFormWindows", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;New name:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_RenameSheetFormSheetName {
            get {
                // "&New name:" for renaming a sheet is independent of "&New..." at line 682,
                // although both use "N" as the access key.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_RenameSheetFormSheetName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rename Sheet.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_RenameSheetFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_RenameSheetFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Replace.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_ReplaceButton {
            get {
                // This is a button caption with an "&" marker. Its access key must not clash with
                // other buttons shown alongside it.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ReplaceButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Row.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_RowHeaderItem {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_RowHeaderItem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Row Height.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_RowHeightFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_RowHeightFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Row Height:.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_RowHeightFormValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_RowHeightFormValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activate.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetSessionFormActivate {
            get {
                // This reads a plain caption with no placeholders. Only the title entry at line
                // 862 of the session form takes a format argument.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetSessionFormActivate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preview Session Actions: {0}.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetSessionFormTitle {
            // This getter does the same lookup as the others, but the returned text is a composite
            // format string.
            get {
                // The neutral text contains a "{0}" placeholder, so callers must pass the result
                // through string.Format (or an equivalent) with at least one argument. Every
                // translated entry must keep exactly one "{0}". A translation without it drops the
                // argument silently. A translation with "{1}" makes string.Format throw
                // FormatException when it gets only one argument.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetSessionFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Worksheet actions.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabDescription {
            get {
                // The "Description" entries for sheet tab controls hold longer explanatory
                // phrases, and the entries without that suffix hold short captions. Both are read
                // the same way; only the stored text differs.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New Worksheet.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabNewWorksheet {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabNewWorksheet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to First Tab.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabScrollToFirst {
            get {
                // These are short captions for the sheet tab scroll buttons. Each has a matching
                // "Description" entry with a longer phrase, read by the getter that follows.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabScrollToFirst", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Button scroll to first worksheet.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabScrollToFirstDescription {
            get {
                // This is the descriptive partner of the "First Tab" caption read at line 889. The
                // two keys differ only by the "Description" suffix, and renaming one without the
                // other breaks that pairing by name.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabScrollToFirstDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last Tab.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabScrollToLast {
            get {
                // This is a caption paired with the description read at line 916.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabScrollToLast", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Button scroll to last worksheet.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabScrollToLastDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabScrollToLastDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Next Tab.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabScrollToNext {
            get {
                // This is a caption paired with the description read at line 934.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabScrollToNext", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Button scroll to next worksheet.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabScrollToNextDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabScrollToNextDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Previous Tab.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabScrollToPrevious {
            get {
                // This is a caption paired with the description read at line 952.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabScrollToPrevious", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Button scroll to previous worksheet.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabScrollToPreviousDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabScrollToPreviousDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Worksheet List.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabSelector {
            get {
                // This is a caption paired with the description read at line 970.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabSelector", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to List of tabs.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SheetTabSelectorDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SheetTabSelectorDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select All.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SimpleFilterCheckAll {
            get {
                // "Select All" and "Deselect All" (line 997) share one filter form, so
                // translations should remain clearly distinct from each other.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SimpleFilterCheckAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Filter Values.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SimpleFilterFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SimpleFilterFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Deselect All.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SimpleFilterUncheckAll {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SimpleFilterUncheckAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Sort.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SortButton {
            get {
                // The "&Sort" caption has its access key on the first letter. Any other button on
                // the same form needs a different letter.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SortButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SortFilterByColorFormSelected {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SortFilterByColorFormSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Continue with the current selection.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SortWarningContinueWithCurrentSelection {
            get {
                // The "&" is on "C". The paired option at line 1033 uses "x" ("E&xpand"), so both
                // radio choices on the sort warning form keep separate keys.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SortWarningContinueWithCurrentSelection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to E&amp;xpand the selection.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SortWarningExpandSelection {
            get {
                // The access key is on the second letter because "E" may already be taken on the
                // sort warning form. Translations should preserve distinct letters between the two
                // options.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SortWarningExpandSelection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort Warning.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SortWarningFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SortWarningFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Additional data was found next to your selection..
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SortWarningFoundData {
            get {
                // The neutral text ends with a period. The doc comment shows two because the
                // generator appends one. The stored value ends with one.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SortWarningFoundData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to What would you like to do?.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SortWarningWhatToDo {
            get {
                // The value ends with "?". The doc comment adds a trailing period of its own,
                // which is not part of the stored text.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SortWarningWhatToDo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Less.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SpreadsheetSpinEditLess {
            get {
                // "Less" and "More" (line 1078) are short captions for a spin editor's decrease
                // and increase parts. They are separate keys so each can be translated to its own
                // length.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SpreadsheetSpinEditLess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SpreadsheetSpinEditMore {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SpreadsheetSpinEditMore", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line Down.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SpreadsheetViewScrollBarDownButton {
            get {
                // The scroll bar buttons come in pairs: a short caption ("Line Down") and a
                // "Description" entry read by the next getter. All four directions and both edges
                // follow the same naming pattern.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SpreadsheetViewScrollBarDownButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Button move vertical scrollbar down one unit.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SpreadsheetViewScrollBarDownButtonDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SpreadsheetViewScrollBarDownButtonDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last Row.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SpreadsheetViewScrollBarDownEdgeButton {
            get {
                // The edge button captions name the target ("Last Row", "First Column"), while
                // their descriptions say "maximum" and "minimum". Translations should keep that
                // correspondence.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SpreadsheetViewScrollBarDownEdgeButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Button move vertical scrollbar to maximum.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SpreadsheetViewScrollBarDownEdgeButtonDescription {
            get {
                // This is the description partner of "Last Row" at line 1105.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SpreadsheetViewScrollBarDownEdgeButtonDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line Left.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SpreadsheetViewScrollBarLeftButton {
            get {
                // This is a horizontal scroll bar caption, the counterpart of the vertical "Line
                // Down" at line 1087.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SpreadsheetViewScrollBarLeftButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Button move horizontal scrollbar left one unit.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SpreadsheetViewScrollBarLeftButtonDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SpreadsheetViewScrollBarLeftButtonDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to First Column.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SpreadsheetViewScrollBarLeftEdgeButton {
            get {
                // "First Column" is the left-edge caption, paired with the "minimum" description
                // read at line 1150.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SpreadsheetViewScrollBarLeftEdgeButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Button move horizontal scrollbar to minimum.
        /// </summary>
        public static string SpreadsheetControlStringId_Caption_SpreadsheetViewScrollBarLeftEdgeButtonDescription {
            get {
                // This is the last of the scroll bar entries. Like every getter here, it returns
                // null rather than throwing if the key is absent from all cultures in the fallback
                // chain.
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_SpreadsheetViewScrollBarLeftEdgeButtonDescription", resourceCulture);
            }
        }
    }
}

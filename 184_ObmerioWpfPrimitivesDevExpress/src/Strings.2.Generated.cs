#pragma warning disable CS1591

namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {

        /// <summary>
        /// The key literal is the property name with the underscore after the EditorStringId prefix
        /// replaced by a dot, so this maps to "EditorStringId.FilterPanelClauseIsNotLastYear". The
        /// literal is not derived from the name at run time, so renaming the property keeps the old
        /// key, and editing only the literal changes which resource entry is read.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotLastYear {
            get {
                // resourceCulture is read on every call rather than captured once, so assigning it
                // elsewhere in the class affects the next read of this and every sibling property.
                // The result of GetString comes back with no null check or fallback text added
                // here.
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotLastYear", resourceCulture);
            }
        }

        /// <summary>
        /// The negated "later this" clause has one key per period: month here, then week and year.
        /// A translation must provide each of the three entries itself, because no getter falls
        /// back to another.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotLaterThisMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotLaterThisMonth", resourceCulture);
            }
        }

        /// <summary>
        /// Differs from its neighbours only in the period word of the key. The lookup path is
        /// identical, so a wrong text on screen points to the resource entry, not this getter.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotLaterThisWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotLaterThisWeek", resourceCulture);
            }
        }

        /// <summary>
        /// Year variant of the negated "later this" clause, read through the same ResourceManager
        /// and culture pair as its siblings.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotLaterThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotLaterThisYear", resourceCulture);
            }
        }

        /// <summary>
        /// Negated "next" period clauses for month, week and year start here. Like the "later this"
        /// group, each period is a distinct key with no shared text between them.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotNextMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotNextMonth", resourceCulture);
            }
        }

        /// <summary>
        /// Week variant of the negated "next" clause. The key keeps the exact casing of the
        /// property name, and the resource entry must match it.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotNextWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotNextWeek", resourceCulture);
            }
        }

        /// <summary>
        /// Year variant of the negated "next" clause, closing that three-key group.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotNextYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotNextYear", resourceCulture);
            }
        }

        /// <summary>
        /// Only the year period has a negated "prior this" clause in this file. No month or week
        /// counterpart is declared alongside it.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotPriorThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotPriorThisYear", resourceCulture);
            }
        }

        /// <summary>
        /// Negated "this" period clauses for month, week and year follow. Each is a separate
        /// lookup, so adding a new period means adding both a property here and a matching resource
        /// entry.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotThisMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotThisMonth", resourceCulture);
            }
        }

        /// <summary>
        /// Week variant of the negated "this" clause, built the same way as the month one above it.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotThisWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotThisWeek", resourceCulture);
            }
        }

        /// <summary>
        /// Year variant of the negated "this" clause.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotThisYear", resourceCulture);
            }
        }

        /// <summary>
        /// Single-day negated clauses begin here with today, followed by tomorrow and yesterday.
        /// Each names one day rather than a range, but the getter treats it like any other key.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotToday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotToday", resourceCulture);
            }
        }

        /// <summary>
        /// Tomorrow variant of the single-day negated clauses.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotTomorrow {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotTomorrow", resourceCulture);
            }
        }

        /// <summary>
        /// Yesterday variant, last of the negated date clauses. The positive forms that follow use
        /// the same key shape without "Not".
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsNotYesterday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotYesterday", resourceCulture);
            }
        }

        /// <summary>
        /// Positive clause texts are looked up on their own. Defining the negated entry in a
        /// resource set does not supply this one, and the reverse holds too.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsPriorThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsPriorThisYear", resourceCulture);
            }
        }

        /// <summary>
        /// Positive "this" period clauses for month, week and year mirror the negated group above,
        /// one key each.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsThisMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsThisMonth", resourceCulture);
            }
        }

        /// <summary>
        /// Week variant of the positive "this" clause.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsThisWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsThisWeek", resourceCulture);
            }
        }

        /// <summary>
        /// Year variant of the positive "this" clause.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsThisYear", resourceCulture);
            }
        }

        /// <summary>
        /// Positive single-day clauses for today, tomorrow and yesterday, each a separate key like
        /// their negated forms.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsToday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsToday", resourceCulture);
            }
        }

        /// <summary>
        /// Tomorrow variant of the positive single-day clauses.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsTomorrow {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsTomorrow", resourceCulture);
            }
        }

        /// <summary>
        /// Yesterday variant of the positive single-day clauses.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseIsYesterday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsYesterday", resourceCulture);
            }
        }

        /// <summary>
        /// Negated comparison and text operators start here: between, contains, ends-with, in, like
        /// and starts-with. Each carries "Not" in the key and has no positive form declared in this
        /// file.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseNotBetween {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseNotBetween", resourceCulture);
            }
        }

        /// <summary>
        /// Negated contains operator. Returned exactly as stored, with no trimming or casing
        /// applied by the getter.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseNotContains {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseNotContains", resourceCulture);
            }
        }

        /// <summary>
        /// Negated ends-with operator, looked up with the same culture as the rest.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseNotEndsWith {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseNotEndsWith", resourceCulture);
            }
        }

        /// <summary>
        /// Negated in-list operator. The key ends in "NotIn", and the resource entry name must
        /// match this exact spelling.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseNotIn {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseNotIn", resourceCulture);
            }
        }

        /// <summary>
        /// Negated like operator, another single lookup with no extra handling.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseNotLike {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseNotLike", resourceCulture);
            }
        }

        /// <summary>
        /// Negated starts-with operator, last of the negated operator group.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseNotStartsWith {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseNotStartsWith", resourceCulture);
            }
        }

        /// <summary>
        /// Clause text for a top filter, in the same clause family as the entries above, with its
        /// own key.
        /// </summary>
        public static string EditorStringId_FilterPanelClauseTop {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseTop", resourceCulture);
            }
        }

        /// <summary>
        /// Filter panel action texts follow: clear, collapse, disable, edit, enable and expand.
        /// Enable and disable are separate keys, so a caller switching between them reads two
        /// entries.
        /// </summary>
        public static string EditorStringId_FilterPanelClearFilter {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClearFilter", resourceCulture);
            }
        }

        /// <summary>
        /// Collapse text. Its pair, FilterPanelExpand, is a separate key further down and is not
        /// derived from this one.
        /// </summary>
        public static string EditorStringId_FilterPanelCollapse {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelCollapse", resourceCulture);
            }
        }

        /// <summary>
        /// Disable-filter text, read on each access like the other panel actions.
        /// </summary>
        public static string EditorStringId_FilterPanelDisableFilter {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelDisableFilter", resourceCulture);
            }
        }

        /// <summary>
        /// Edit-filter text for the filter panel.
        /// </summary>
        public static string EditorStringId_FilterPanelEditFilter {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelEditFilter", resourceCulture);
            }
        }

        /// <summary>
        /// Enable-filter text, the counterpart of the disable key above.
        /// </summary>
        public static string EditorStringId_FilterPanelEnableFilter {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelEnableFilter", resourceCulture);
            }
        }

        /// <summary>
        /// Expand text, pairing with the collapse key above.
        /// </summary>
        public static string EditorStringId_FilterPanelExpand {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelExpand", resourceCulture);
            }
        }

        /// <summary>
        /// Key "EditorStringId.FilterPanelMRU" is used exactly as written; its casing has to match
        /// the resource entry.
        /// </summary>
        public static string EditorStringId_FilterPanelMRU {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelMRU", resourceCulture);
            }
        }

        /// <summary>
        /// Text for an empty value in filter rules. It is an ordinary resource entry and the getter
        /// adds no special meaning to it.
        /// </summary>
        public static string EditorStringId_FilterRulesEmptyValueText {
            get {
                return ResourceManager.GetString("EditorStringId.FilterRulesEmptyValueText", resourceCulture);
            }
        }

        /// <summary>
        /// Filter tooltip texts run from here through FilterToolTipValueType, covering elements,
        /// keys and nodes. Each is an independent lookup, and none is composed from another.
        /// </summary>
        public static string EditorStringId_FilterToolTipElementAdd {
            get {
                return ResourceManager.GetString("EditorStringId.FilterToolTipElementAdd", resourceCulture);
            }
        }

        public static string EditorStringId_FilterToolTipElementEdit {
            get {
                return ResourceManager.GetString("EditorStringId.FilterToolTipElementEdit", resourceCulture);
            }
        }

        /// <summary>
        /// Add and remove tooltips for keys are separate entries, as are those for nodes below.
        /// </summary>
        public static string EditorStringId_FilterToolTipKeysAdd {
            get {
                return ResourceManager.GetString("EditorStringId.FilterToolTipKeysAdd", resourceCulture);
            }
        }

        public static string EditorStringId_FilterToolTipKeysRemove {
            get {
                return ResourceManager.GetString("EditorStringId.FilterToolTipKeysRemove", resourceCulture);
            }
        }

        /// <summary>
        /// Node tooltips come in three keys: action, add and remove.
        /// </summary>
        public static string EditorStringId_FilterToolTipNodeAction {
            get {
                return ResourceManager.GetString("EditorStringId.FilterToolTipNodeAction", resourceCulture);
            }
        }

        public static string EditorStringId_FilterToolTipNodeAdd {
            get {
                return ResourceManager.GetString("EditorStringId.FilterToolTipNodeAdd", resourceCulture);
            }
        }

        public static string EditorStringId_FilterToolTipNodeRemove {
            get {
                return ResourceManager.GetString("EditorStringId.FilterToolTipNodeRemove", resourceCulture);
            }
        }

        /// <summary>
        /// Value-type tooltip, last of the filter tooltip group.
        /// </summary>
        public static string EditorStringId_FilterToolTipValueType {
            get {
                return ResourceManager.GetString("EditorStringId.FilterToolTipValueType", resourceCulture);
            }
        }

        /// <summary>
        /// Sort-mode captions for filter values: available-first, no-sort and popular-first, one
        /// key each. The getter does not choose among them.
        /// </summary>
        public static string EditorStringId_FilterValuesSortModeAvailableFirst {
            get {
                return ResourceManager.GetString("EditorStringId.FilterValuesSortModeAvailableFirst", resourceCulture);
            }
        }

        public static string EditorStringId_FilterValuesSortModeNoSort {
            get {
                return ResourceManager.GetString("EditorStringId.FilterValuesSortModeNoSort", resourceCulture);
            }
        }

        public static string EditorStringId_FilterValuesSortModePopularFirst {
            get {
                return ResourceManager.GetString("EditorStringId.FilterValuesSortModePopularFirst", resourceCulture);
            }
        }

        /// <summary>
        /// Paging texts are spread through the file by key name. FirstPage, LastPage, NextPage,
        /// PrevPage, RefreshPage, Page and Of each sit at their own position rather than together.
        /// </summary>
        public static string EditorStringId_FirstPage {
            get {
                return ResourceManager.GetString("EditorStringId.FirstPage", resourceCulture);
            }
        }

        /// <summary>
        /// FormatConditionFiltersUpper, next, is its own key and is not made from this text by
        /// changing case. Each returns whatever its own resource entry holds.
        /// </summary>
        public static string EditorStringId_FormatConditionFilters {
            get {
                return ResourceManager.GetString("EditorStringId.FormatConditionFilters", resourceCulture);
            }
        }

        /// <summary>
        /// Separate entry from FormatConditionFilters. If both should read the same apart from
        /// case, each resource entry must be kept in step.
        /// </summary>
        public static string EditorStringId_FormatConditionFiltersUpper {
            get {
                return ResourceManager.GetString("EditorStringId.FormatConditionFiltersUpper", resourceCulture);
            }
        }

        /// <summary>
        /// HLS, HSB and RGB are three independent keys with no shared text between them. RGB sits
        /// much further down.
        /// </summary>
        public static string EditorStringId_HLS {
            get {
                return ResourceManager.GetString("EditorStringId.HLS", resourceCulture);
            }
        }

        public static string EditorStringId_HSB {
            get {
                return ResourceManager.GetString("EditorStringId.HSB", resourceCulture);
            }
        }

        /// <summary>
        /// Only the separator after the prefix becomes a dot, and later underscores stay. The key
        /// is therefore "EditorStringId.ImageEdit_CropToolTip", not a fully dotted path.
        /// </summary>
        public static string EditorStringId_ImageEdit_CropToolTip {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_CropToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Message text for an invalid format in the image editor. Any placeholders inside it are
        /// not filled here, so a caller that formats it supplies the arguments.
        /// </summary>
        public static string EditorStringId_ImageEdit_InvalidFormatMessage {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_InvalidFormatMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Mirror tooltip. The underscore after ImageEdit is kept in the key, the same as for the
        /// crop tooltip.
        /// </summary>
        public static string EditorStringId_ImageEdit_MirrorHorizontallyToolTip {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_MirrorHorizontallyToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Open-file filter text is returned whole. The getter does not split or check it, so the
        /// resource entry itself must hold whatever layout the consumer expects.
        /// </summary>
        public static string EditorStringId_ImageEdit_OpenFileFilter {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_OpenFileFilter", resourceCulture);
            }
        }

        /// <summary>
        /// Two underscores after the prefix both survive, giving key
        /// "EditorStringId.ImageEdit_OpenFileFilter_SL". This is a separate entry from
        /// ImageEdit_OpenFileFilter above.
        /// </summary>
        public static string EditorStringId_ImageEdit_OpenFileFilter_SL {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_OpenFileFilter_SL", resourceCulture);
            }
        }

        /// <summary>
        /// Redo tooltip. Its undo counterpart is further down under its own key.
        /// </summary>
        public static string EditorStringId_ImageEdit_RedoToolTip {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_RedoToolTip", resourceCulture);
            }
        }

        public static string EditorStringId_ImageEdit_RotateCounterClockwiseToolTip {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_RotateCounterClockwiseToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Save-file filter text, returned unchanged like the open-file filter.
        /// </summary>
        public static string EditorStringId_ImageEdit_SaveFileFilter {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_SaveFileFilter", resourceCulture);
            }
        }

        public static string EditorStringId_ImageEdit_UndoToolTip {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_UndoToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Zoom-in and zoom-out tooltips are two keys read independently.
        /// </summary>
        public static string EditorStringId_ImageEdit_ZoomInToolTip {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_ZoomInToolTip", resourceCulture);
            }
        }

        public static string EditorStringId_ImageEdit_ZoomOutToolTip {
            get {
                return ResourceManager.GetString("EditorStringId.ImageEdit_ZoomOutToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Message text for a failed value conversion. The getter only fetches it, and any
        /// formatting with the offending value happens in the caller.
        /// </summary>
        public static string EditorStringId_InvalidValueConversion {
            get {
                return ResourceManager.GetString("EditorStringId.InvalidValueConversion", resourceCulture);
            }
        }

        /// <summary>
        /// Three menu captions share the IsSame prefix, for filters, hour and time, and each has
        /// its own key.
        /// </summary>
        public static string EditorStringId_IsSameFiltersMenuCaption {
            get {
                return ResourceManager.GetString("EditorStringId.IsSameFiltersMenuCaption", resourceCulture);
            }
        }

        public static string EditorStringId_IsSameHourMenuCaption {
            get {
                return ResourceManager.GetString("EditorStringId.IsSameHourMenuCaption", resourceCulture);
            }
        }

        public static string EditorStringId_IsSameTimeMenuCaption {
            get {
                return ResourceManager.GetString("EditorStringId.IsSameTimeMenuCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Last-page text, one of the paging entries placed by key name.
        /// </summary>
        public static string EditorStringId_LastPage {
            get {
                return ResourceManager.GetString("EditorStringId.LastPage", resourceCulture);
            }
        }

        /// <summary>
        /// LookUp texts run from here through LookUpShow: add-new, close, find, next, previous,
        /// result info, search and show.
        /// </summary>
        public static string EditorStringId_LookUpAddNew {
            get {
                return ResourceManager.GetString("EditorStringId.LookUpAddNew", resourceCulture);
            }
        }

        public static string EditorStringId_LookUpClose {
            get {
                return ResourceManager.GetString("EditorStringId.LookUpClose", resourceCulture);
            }
        }

        public static string EditorStringId_LookUpFind {
            get {
                return ResourceManager.GetString("EditorStringId.LookUpFind", resourceCulture);
            }
        }

        public static string EditorStringId_LookUpNext {
            get {
                return ResourceManager.GetString("EditorStringId.LookUpNext", resourceCulture);
            }
        }

        public static string EditorStringId_LookUpPrevious {
            get {
                return ResourceManager.GetString("EditorStringId.LookUpPrevious", resourceCulture);
            }
        }

        /// <summary>
        /// Result-info text is returned as stored. If it contains placeholders for counts, they are
        /// filled by the caller and not here.
        /// </summary>
        public static string EditorStringId_LookUpResultInfo {
            get {
                return ResourceManager.GetString("EditorStringId.LookUpResultInfo", resourceCulture);
            }
        }

        public static string EditorStringId_LookUpSearch {
            get {
                return ResourceManager.GetString("EditorStringId.LookUpSearch", resourceCulture);
            }
        }

        public static string EditorStringId_LookUpShow {
            get {
                return ResourceManager.GetString("EditorStringId.LookUpShow", resourceCulture);
            }
        }

        /// <summary>
        /// Incomplete-mask message, a plain lookup like the other editor messages.
        /// </summary>
        public static string EditorStringId_MaskIncomplete {
            get {
                return ResourceManager.GetString("EditorStringId.MaskIncomplete", resourceCulture);
            }
        }

        public static string EditorStringId_NextPage {
            get {
                return ResourceManager.GetString("EditorStringId.NextPage", resourceCulture);
            }
        }

        /// <summary>
        /// NextWeek and PreviousWeek are separate keys and do not share a template.
        /// </summary>
        public static string EditorStringId_NextWeek {
            get {
                return ResourceManager.GetString("EditorStringId.NextWeek", resourceCulture);
            }
        }

        /// <summary>
        /// No, OK and Yes are three independent entries placed apart by key name, so a dialog using
        /// all three reads three lookups.
        /// </summary>
        public static string EditorStringId_No {
            get {
                return ResourceManager.GetString("EditorStringId.No", resourceCulture);
            }
        }

        /// <summary>
        /// Key "EditorStringId.Of" is kept exactly as written, and its casing has to match the
        /// resource entry.
        /// </summary>
        public static string EditorStringId_Of {
            get {
                return ResourceManager.GetString("EditorStringId.Of", resourceCulture);
            }
        }

        public static string EditorStringId_OK {
            get {
                return ResourceManager.GetString("EditorStringId.OK", resourceCulture);
            }
        }

        public static string EditorStringId_Open {
            get {
                return ResourceManager.GetString("EditorStringId.Open", resourceCulture);
            }
        }

        /// <summary>
        /// Out-of-range message. Any range values shown to the user are put in by the caller, not
        /// by this getter.
        /// </summary>
        public static string EditorStringId_OutOfRange {
            get {
                return ResourceManager.GetString("EditorStringId.OutOfRange", resourceCulture);
            }
        }

        public static string EditorStringId_Page {
            get {
                return ResourceManager.GetString("EditorStringId.Page", resourceCulture);
            }
        }

        /// <summary>
        /// The password box tooltip has separate content and header keys, so changing one leaves
        /// the other as it is.
        /// </summary>
        public static string EditorStringId_PasswordBoxEditToolTipContent {
            get {
                return ResourceManager.GetString("EditorStringId.PasswordBoxEditToolTipContent", resourceCulture);
            }
        }

        public static string EditorStringId_PasswordBoxEditToolTipHeader {
            get {
                return ResourceManager.GetString("EditorStringId.PasswordBoxEditToolTipHeader", resourceCulture);
            }
        }

        public static string EditorStringId_Paste {
            get {
                return ResourceManager.GetString("EditorStringId.Paste", resourceCulture);
            }
        }

        /// <summary>
        /// Caption for predefined filters. The predefined format condition entries that follow are
        /// separate keys.
        /// </summary>
        public static string EditorStringId_PredefinedFilters {
            get {
                return ResourceManager.GetString("EditorStringId.PredefinedFilters", resourceCulture);
            }
        }

        /// <summary>
        /// Predefined format conditions: above average, below average, bottom, duplicate, top and
        /// unique, one key each.
        /// </summary>
        public static string EditorStringId_PredefinedFormatConditionAboveAverage {
            get {
                return ResourceManager.GetString("EditorStringId.PredefinedFormatConditionAboveAverage", resourceCulture);
            }
        }

        public static string EditorStringId_PredefinedFormatConditionBelowAverage {
            get {
                return ResourceManager.GetString("EditorStringId.PredefinedFormatConditionBelowAverage", resourceCulture);
            }
        }

        public static string EditorStringId_PredefinedFormatConditionBottom {
            get {
                return ResourceManager.GetString("EditorStringId.PredefinedFormatConditionBottom", resourceCulture);
            }
        }

        /// <summary>
        /// Duplicate and unique, further down, are distinct entries and are not negations of one
        /// another here.
        /// </summary>
        public static string EditorStringId_PredefinedFormatConditionDuplicate {
            get {
                return ResourceManager.GetString("EditorStringId.PredefinedFormatConditionDuplicate", resourceCulture);
            }
        }

        public static string EditorStringId_PredefinedFormatConditionTop {
            get {
                return ResourceManager.GetString("EditorStringId.PredefinedFormatConditionTop", resourceCulture);
            }
        }

        public static string EditorStringId_PredefinedFormatConditionUnique {
            get {
                return ResourceManager.GetString("EditorStringId.PredefinedFormatConditionUnique", resourceCulture);
            }
        }

        /// <summary>
        /// Previous-week text. Key order puts it before PrevPage, but the two are unrelated
        /// entries.
        /// </summary>
        public static string EditorStringId_PreviousWeek {
            get {
                return ResourceManager.GetString("EditorStringId.PreviousWeek", resourceCulture);
            }
        }

        public static string EditorStringId_PrevPage {
            get {
                return ResourceManager.GetString("EditorStringId.PrevPage", resourceCulture);
            }
        }

        public static string EditorStringId_RefreshPage {
            get {
                return ResourceManager.GetString("EditorStringId.RefreshPage", resourceCulture);
            }
        }

        /// <summary>
        /// RGB, the third colour-model key alongside HLS and HSB.
        /// </summary>
        public static string EditorStringId_RGB {
            get {
                return ResourceManager.GetString("EditorStringId.RGB", resourceCulture);
            }
        }

        /// <summary>
        /// Save, like Open and Paste, is a single short entry with no suffix variants.
        /// </summary>
        public static string EditorStringId_Save {
            get {
                return ResourceManager.GetString("EditorStringId.Save", resourceCulture);
            }
        }

        public static string EditorStringId_SelectAll {
            get {
                return ResourceManager.GetString("EditorStringId.SelectAll", resourceCulture);
            }
        }

        /// <summary>
        /// SetNullValue and StartNullText, further down, are distinct entries even though both
        /// concern empty values.
        /// </summary>
        public static string EditorStringId_SetNullValue {
            get {
                return ResourceManager.GetString("EditorStringId.SetNullValue", resourceCulture);
            }
        }

        /// <summary>
        /// Sparkline view names: area, bar, line and win-loss, each a separate key.
        /// </summary>
        public static string EditorStringId_SparklineViewArea {
            get {
                return ResourceManager.GetString("EditorStringId.SparklineViewArea", resourceCulture);
            }
        }

        public static string EditorStringId_SparklineViewBar {
            get {
                return ResourceManager.GetString("EditorStringId.SparklineViewBar", resourceCulture);
            }
        }

        public static string EditorStringId_SparklineViewLine {
            get {
                return ResourceManager.GetString("EditorStringId.SparklineViewLine", resourceCulture);
            }
        }

        public static string EditorStringId_SparklineViewWinLoss {
            get {
                return ResourceManager.GetString("EditorStringId.SparklineViewWinLoss", resourceCulture);
            }
        }

        public static string EditorStringId_StartNullText {
            get {
                return ResourceManager.GetString("EditorStringId.StartNullText", resourceCulture);
            }
        }

        /// <summary>
        /// Caption-button texts for close, maximize, minimize and restore. The key keeps the
        /// ThemedWindow_ underscore, as in "EditorStringId.ThemedWindow_Close".
        /// </summary>
        public static string EditorStringId_ThemedWindow_Close {
            get {
                return ResourceManager.GetString("EditorStringId.ThemedWindow_Close", resourceCulture);
            }
        }

        public static string EditorStringId_ThemedWindow_Maximize {
            get {
                return ResourceManager.GetString("EditorStringId.ThemedWindow_Maximize", resourceCulture);
            }
        }

        public static string EditorStringId_ThemedWindow_Minimize {
            get {
                return ResourceManager.GetString("EditorStringId.ThemedWindow_Minimize", resourceCulture);
            }
        }

        public static string EditorStringId_ThemedWindow_Restore {
            get {
                return ResourceManager.GetString("EditorStringId.ThemedWindow_Restore", resourceCulture);
            }
        }

        /// <summary>
        /// ThisMonth and ThisWeek are standalone texts, separate from the IsThisMonth and
        /// IsThisWeek clause entries above.
        /// </summary>
        public static string EditorStringId_ThisMonth {
            get {
                return ResourceManager.GetString("EditorStringId.ThisMonth", resourceCulture);
            }
        }

        public static string EditorStringId_ThisWeek {
            get {
                return ResourceManager.GetString("EditorStringId.ThisWeek", resourceCulture);
            }
        }

        /// <summary>
        /// Caption for the time-intervals menu, a single lookup.
        /// </summary>
        public static string EditorStringId_TimeIntervalsMenuCaption {
            get {
                return ResourceManager.GetString("EditorStringId.TimeIntervalsMenuCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Time picker validation messages for greater-than, in-range and less-than. The key keeps
        /// the TimePicker_ underscore. Any bound values are filled by callers.
        /// </summary>
        public static string EditorStringId_TimePicker_ValidationErrorGreaterThan {
            get {
                return ResourceManager.GetString("EditorStringId.TimePicker_ValidationErrorGreaterThan", resourceCulture);
            }
        }

        public static string EditorStringId_TimePicker_ValidationErrorInRange {
            get {
                return ResourceManager.GetString("EditorStringId.TimePicker_ValidationErrorInRange", resourceCulture);
            }
        }

        public static string EditorStringId_TimePicker_ValidationErrorLessThan {
            get {
                return ResourceManager.GetString("EditorStringId.TimePicker_ValidationErrorLessThan", resourceCulture);
            }
        }

        /// <summary>
        /// Each time unit has three keys: base, Plural and Short. Days here use TimeSpanDays,
        /// TimeSpanDaysPlural and TimeSpanDaysShort. This class does no choosing among them.
        /// </summary>
        public static string EditorStringId_TimeSpanDays {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanDays", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanDaysPlural {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanDaysPlural", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanDaysShort {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanDaysShort", resourceCulture);
            }
        }

        /// <summary>
        /// Fractional seconds follow the same three-key pattern as days, with base, Plural and
        /// Short read independently.
        /// </summary>
        public static string EditorStringId_TimeSpanFractionalSeconds {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanFractionalSeconds", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanFractionalSecondsPlural {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanFractionalSecondsPlural", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanFractionalSecondsShort {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanFractionalSecondsShort", resourceCulture);
            }
        }

        /// <summary>
        /// Hours use base, Plural and Short keys in the same way.
        /// </summary>
        public static string EditorStringId_TimeSpanHours {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanHours", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanHoursPlural {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanHoursPlural", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanHoursShort {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanHoursShort", resourceCulture);
            }
        }

        /// <summary>
        /// Milliseconds use base, Plural and Short keys in the same way.
        /// </summary>
        public static string EditorStringId_TimeSpanMilliseconds {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanMilliseconds", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanMillisecondsPlural {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanMillisecondsPlural", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanMillisecondsShort {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanMillisecondsShort", resourceCulture);
            }
        }

        /// <summary>
        /// Minutes use base, Plural and Short keys in the same way.
        /// </summary>
        public static string EditorStringId_TimeSpanMinutes {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanMinutes", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanMinutesPlural {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanMinutesPlural", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanMinutesShort {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanMinutesShort", resourceCulture);
            }
        }

        /// <summary>
        /// Seconds complete the time-unit group with their own base, Plural and Short keys.
        /// </summary>
        public static string EditorStringId_TimeSpanSeconds {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanSeconds", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanSecondsPlural {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanSecondsPlural", resourceCulture);
            }
        }

        public static string EditorStringId_TimeSpanSecondsShort {
            get {
                return ResourceManager.GetString("EditorStringId.TimeSpanSecondsShort", resourceCulture);
            }
        }

        /// <summary>
        /// Today text, separate from the IsToday clause entry earlier.
        /// </summary>
        public static string EditorStringId_Today {
            get {
                return ResourceManager.GetString("EditorStringId.Today", resourceCulture);
            }
        }

        /// <summary>
        /// Placeholder text for a new token, read on each access so a culture change shows on the
        /// next read.
        /// </summary>
        public static string EditorStringId_TokenEditorNewTokenText {
            get {
                return ResourceManager.GetString("EditorStringId.TokenEditorNewTokenText", resourceCulture);
            }
        }

        /// <summary>
        /// Top/bottom value types come in two keys, items and percent.
        /// </summary>
        public static string EditorStringId_TopBottomValueTypeItems {
            get {
                return ResourceManager.GetString("EditorStringId.TopBottomValueTypeItems", resourceCulture);
            }
        }

        public static string EditorStringId_TopBottomValueTypePercent {
            get {
                return ResourceManager.GetString("EditorStringId.TopBottomValueTypePercent", resourceCulture);
            }
        }

        /// <summary>
        /// Track bar texts for the range caption and the selection end and start, one key each.
        /// </summary>
        public static string EditorStringId_TrackBarEditRangeCaption {
            get {
                return ResourceManager.GetString("EditorStringId.TrackBarEditRangeCaption", resourceCulture);
            }
        }

        public static string EditorStringId_TrackBarEditSelectionEnd {
            get {
                return ResourceManager.GetString("EditorStringId.TrackBarEditSelectionEnd", resourceCulture);
            }
        }

        public static string EditorStringId_TrackBarEditSelectionStart {
            get {
                return ResourceManager.GetString("EditorStringId.TrackBarEditSelectionStart", resourceCulture);
            }
        }

        /// <summary>
        /// Validation tag texts for error, row errors, service errors and success, each a separate
        /// entry.
        /// </summary>
        public static string EditorStringId_ValidationErrorTag {
            get {
                return ResourceManager.GetString("EditorStringId.ValidationErrorTag", resourceCulture);
            }
        }

        public static string EditorStringId_ValidationRowErrorsTag {
            get {
                return ResourceManager.GetString("EditorStringId.ValidationRowErrorsTag", resourceCulture);
            }
        }

        public static string EditorStringId_ValidationServiceErrorsTag {
            get {
                return ResourceManager.GetString("EditorStringId.ValidationServiceErrorsTag", resourceCulture);
            }
        }

        public static string EditorStringId_ValidationSuccessTag {
            get {
                return ResourceManager.GetString("EditorStringId.ValidationSuccessTag", resourceCulture);
            }
        }

        /// <summary>
        /// Wait indicator text, a single lookup.
        /// </summary>
        public static string EditorStringId_WaitIndicatorText {
            get {
                return ResourceManager.GetString("EditorStringId.WaitIndicatorText", resourceCulture);
            }
        }

        /// <summary>
        /// Yes, the last entry under the EditorStringId prefix.
        /// </summary>
        public static string EditorStringId_Yes {
            get {
                return ResourceManager.GetString("EditorStringId.Yes", resourceCulture);
            }
        }

        /// <summary>
        /// Entries from here on use the GanttControlStringId prefix, so the key becomes
        /// "GanttControlStringId.AllocationPercentageColumnHeader". The lookup path is otherwise
        /// the same.
        /// </summary>
        public static string GanttControlStringId_AllocationPercentageColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.AllocationPercentageColumnHeader", resourceCulture);
            }
        }

        /// <summary>
        /// Baseline column headers for duration, finish date and start date, one key each.
        /// </summary>
        public static string GanttControlStringId_BaselineDurationColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.BaselineDurationColumnHeader", resourceCulture);
            }
        }

        public static string GanttControlStringId_BaselineFinishDateColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.BaselineFinishDateColumnHeader", resourceCulture);
            }
        }

        public static string GanttControlStringId_BaselineStartDateColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.BaselineStartDateColumnHeader", resourceCulture);
            }
        }

        /// <summary>
        /// Connector-editing texts come in three keys: a general one plus finish-node and
        /// start-node variants.
        /// </summary>
        public static string GanttControlStringId_ConnectorEditing {
            get {
                return ResourceManager.GetString("GanttControlStringId.ConnectorEditing", resourceCulture);
            }
        }

        public static string GanttControlStringId_ConnectorEditingFinishNode {
            get {
                return ResourceManager.GetString("GanttControlStringId.ConnectorEditingFinishNode", resourceCulture);
            }
        }

        public static string GanttControlStringId_ConnectorEditingStartNode {
            get {
                return ResourceManager.GetString("GanttControlStringId.ConnectorEditingStartNode", resourceCulture);
            }
        }

        /// <summary>
        /// Drag-and-drop task text under the GanttControlStringId prefix.
        /// </summary>
        public static string GanttControlStringId_DragDropTask {
            get {
                return ResourceManager.GetString("GanttControlStringId.DragDropTask", resourceCulture);
            }
        }

        /// <summary>
        /// Column headers for duration, finish date, name, progress, resource links, resource name
        /// and start date are spread through this prefix by key name.
        /// </summary>
        public static string GanttControlStringId_DurationColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.DurationColumnHeader", resourceCulture);
            }
        }

        public static string GanttControlStringId_FinishDateColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.FinishDateColumnHeader", resourceCulture);
            }
        }

        /// <summary>
        /// Entries ending in ToolTipPattern are returned raw. Any placeholders stay unfilled here,
        /// so the caller must format them with its own values.
        /// </summary>
        public static string GanttControlStringId_FinishDateEditingToolTipPattern {
            get {
                return ResourceManager.GetString("GanttControlStringId.FinishDateEditingToolTipPattern", resourceCulture);
            }
        }

        /// <summary>
        /// Milestone date tooltip pattern, handled the same way as the finish-date pattern.
        /// </summary>
        public static string GanttControlStringId_MilestoneDateEditingToolTipPattern {
            get {
                return ResourceManager.GetString("GanttControlStringId.MilestoneDateEditingToolTipPattern", resourceCulture);
            }
        }

        public static string GanttControlStringId_NameColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.NameColumnHeader", resourceCulture);
            }
        }

        /// <summary>
        /// Texts for creating a new connector and a new task, separate keys.
        /// </summary>
        public static string GanttControlStringId_NewConnectorCreating {
            get {
                return ResourceManager.GetString("GanttControlStringId.NewConnectorCreating", resourceCulture);
            }
        }

        public static string GanttControlStringId_NewTaskCreating {
            get {
                return ResourceManager.GetString("GanttControlStringId.NewTaskCreating", resourceCulture);
            }
        }

        public static string GanttControlStringId_ProgressColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.ProgressColumnHeader", resourceCulture);
            }
        }

        /// <summary>
        /// Progress tooltip pattern, returned unformatted like the other pattern entries.
        /// </summary>
        public static string GanttControlStringId_ProgressEditingToolTipPattern {
            get {
                return ResourceManager.GetString("GanttControlStringId.ProgressEditingToolTipPattern", resourceCulture);
            }
        }

        public static string GanttControlStringId_ResourceLinksColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.ResourceLinksColumnHeader", resourceCulture);
            }
        }

        public static string GanttControlStringId_ResourceNameColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.ResourceNameColumnHeader", resourceCulture);
            }
        }

        public static string GanttControlStringId_StartDateColumnHeader {
            get {
                return ResourceManager.GetString("GanttControlStringId.StartDateColumnHeader", resourceCulture);
            }
        }

        /// <summary>
        /// Start-date tooltip pattern, the last of the four ToolTipPattern keys.
        /// </summary>
        public static string GanttControlStringId_StartDateEditingToolTipPattern {
            get {
                return ResourceManager.GetString("GanttControlStringId.StartDateEditingToolTipPattern", resourceCulture);
            }
        }

        /// <summary>
        /// Timescale format entries are returned as stored text. Any use of them as format strings
        /// happens in callers, not in these getters.
        /// </summary>
        public static string GanttControlStringId_TimescaleDayFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleDayFormat", resourceCulture);
            }
        }

        public static string GanttControlStringId_TimescaleDayLongFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleDayLongFormat", resourceCulture);
            }
        }

        public static string GanttControlStringId_TimescaleHalfYearNumberLongPattern {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleHalfYearNumberLongPattern", resourceCulture);
            }
        }
    }
}
#pragma warning restore CS1591

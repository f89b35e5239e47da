/*
 * Exposes localized UI texts as static read-only string properties of the partial Strings class,
 * grouped under the key prefixes SchedulerStringId, SearchPanelStringId and SpellCheckerStringId.
 * Each getter passes one literal key together with resourceCulture to ResourceManager.GetString
 * and returns whatever that lookup yields, so every read is a fresh lookup against the current
 * value of resourceCulture. The properties keep no state of their own and can be read in any
 * order; the only state they share is ResourceManager and resourceCulture. Each property name here
 * is its key with the key's single dot replaced by an underscore, for example key
 * "SchedulerStringId.Tooltip_Start" becomes property SchedulerStringId_Tooltip_Start.
 */
namespace Obmerio.Wpf.Primitives.DevExpress;

using System.Resources;

public partial class Strings
{
  /// <summary>
  /// Returns the entry stored under "SchedulerStringId.DescCmd_NewAllDayEvent" for resourceCulture.
  /// GetString walks the culture chain before giving up: with resourceCulture set to de-AT it tries
  /// de-AT, then de, then the neutral resources. If none of them holds this key the getter returns
  /// null rather than throwing, so a binding that shows this text gets an empty value for a missing
  /// entry.
  /// </summary>
  public static string SchedulerStringId_DescCmd_NewAllDayEvent { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_NewAllDayEvent", resourceCulture); } }

  /// <summary>
  /// The key is a string literal, so renaming this property does not change which resource it
  /// reads. The resource entry must keep the key text exactly, and with the ResourceManager's
  /// default case-sensitive matching "SchedulerStringId.descCmd_NewAppointment" would not be found.
  /// </summary>
  public static string SchedulerStringId_DescCmd_NewAppointment { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_NewAppointment", resourceCulture); } }

  /// <summary>
  /// When resourceCulture is null, GetString uses the current thread's CurrentUICulture instead, so
  /// the same property can return different texts on threads with different UI cultures.
  /// </summary>
  public static string SchedulerStringId_DescCmd_NewRecurringAppointment { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_NewRecurringAppointment", resourceCulture); } }

  public static string SchedulerStringId_DescCmd_NewRecurringEvent { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_NewRecurringEvent", resourceCulture); } }

  /// <summary>
  /// DescCmd_OpenAppointment here and MenuCmd_OpenAppointment further down are two separate keys.
  /// Every culture's resources have to supply both; translating only one leaves the other on its
  /// fallback culture's text.
  /// </summary>
  public static string SchedulerStringId_DescCmd_OpenAppointment { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_OpenAppointment", resourceCulture); } }

  public static string SchedulerStringId_DescCmd_OpenRemindersWindow { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_OpenRemindersWindow", resourceCulture); } }

  public static string SchedulerStringId_DescCmd_PasteAppointment { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_PasteAppointment", resourceCulture); } }

  /// <summary>
  /// DescCmd_Reminder, MenuCmd_Reminder and Tooltip_Reminder below are three independent lookups;
  /// changing the resource text for one does not affect the other two.
  /// </summary>
  public static string SchedulerStringId_DescCmd_Reminder { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_Reminder", resourceCulture); } }

  public static string SchedulerStringId_DescCmd_ShowTimeAs { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_ShowTimeAs", resourceCulture); } }

  public static string SchedulerStringId_DescCmd_ShowWorkDaysOnly { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_ShowWorkDaysOnly", resourceCulture); } }

  public static string SchedulerStringId_DescCmd_ShowWorkTimeOnly { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_ShowWorkTimeOnly", resourceCulture); } }

  /// <summary>
  /// The getter hands back the resource text unchanged: nothing here trims, formats or caches it,
  /// so a change to resourceCulture is reflected on the very next read of this property.
  /// </summary>
  public static string SchedulerStringId_DescCmd_SwitchSnapToCells { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_SwitchSnapToCells", resourceCulture); } }

  public static string SchedulerStringId_DescCmd_TimeScalesMenu { get { return ResourceManager.GetString("SchedulerStringId.DescCmd_TimeScalesMenu", resourceCulture); } }

  /// <summary>
  /// Start of the Description_ keys. Like the DescCmd_ entries they follow the same pattern, one
  /// literal key per property, and adding a new view text means adding both a resource entry and a
  /// getter with a matching key.
  /// </summary>
  public static string SchedulerStringId_Description_AgendaView { get { return ResourceManager.GetString("SchedulerStringId.Description_AgendaView", resourceCulture); } }

  public static string SchedulerStringId_Description_DayView { get { return ResourceManager.GetString("SchedulerStringId.Description_DayView", resourceCulture); } }

  /// <summary>
  /// Only the key differs from its neighbours; the value comes back as stored, so any number or
  /// wording the caller combines with it is applied outside this getter.
  /// </summary>
  public static string SchedulerStringId_Description_IntervalCount { get { return ResourceManager.GetString("SchedulerStringId.Description_IntervalCount", resourceCulture); } }

  public static string SchedulerStringId_Description_ListView { get { return ResourceManager.GetString("SchedulerStringId.Description_ListView", resourceCulture); } }

  public static string SchedulerStringId_Description_MonthView { get { return ResourceManager.GetString("SchedulerStringId.Description_MonthView", resourceCulture); } }

  public static string SchedulerStringId_Description_TimelineView { get { return ResourceManager.GetString("SchedulerStringId.Description_TimelineView", resourceCulture); } }

  public static string SchedulerStringId_Description_WeekView { get { return ResourceManager.GetString("SchedulerStringId.Description_WeekView", resourceCulture); } }

  public static string SchedulerStringId_Description_WorkWeekView { get { return ResourceManager.GetString("SchedulerStringId.Description_WorkWeekView", resourceCulture); } }

  /// <summary>
  /// Returned as raw resource text. If the stored value carries format placeholders, filling them
  /// is up to the caller, since this getter applies no string.Format and passes no arguments.
  /// </summary>
  public static string SchedulerStringId_DisplayFormat_TimeScaleQuarter { get { return ResourceManager.GetString("SchedulerStringId.DisplayFormat_TimeScaleQuarter", resourceCulture); } }

  /// <summary>
  /// The three EditOccurrenceWindow_ keys are read one by one; a dialog that shows all of them
  /// performs three separate lookups, each resolved against resourceCulture as it stands at that
  /// moment.
  /// </summary>
  public static string SchedulerStringId_EditOccurrenceWindow_EditOccurrence { get { return ResourceManager.GetString("SchedulerStringId.EditOccurrenceWindow_EditOccurrence", resourceCulture); } }

  public static string SchedulerStringId_EditOccurrenceWindow_EditRecurrentAppointmentMessage { get { return ResourceManager.GetString("SchedulerStringId.EditOccurrenceWindow_EditRecurrentAppointmentMessage", resourceCulture); } }

  /// <summary>
  /// EditOccurrenceWindow_EditSeries and MenuCmd_EditSeries are distinct keys, so the dialog text
  /// and the menu text can be localized differently and each needs its own resource entry.
  /// </summary>
  public static string SchedulerStringId_EditOccurrenceWindow_EditSeries { get { return ResourceManager.GetString("SchedulerStringId.EditOccurrenceWindow_EditSeries", resourceCulture); } }

  /// <summary>
  /// Like DisplayFormat_TimeScaleQuarter, this value is returned without formatting; substituting
  /// any values into it happens wherever the caller uses the text.
  /// </summary>
  public static string SchedulerStringId_Format_TimeBeforeStart { get { return ResourceManager.GetString("SchedulerStringId.Format_TimeBeforeStart", resourceCulture); } }

  /// <summary>
  /// Both GotoDateWindow_ getters resolve their keys independently, so a culture that supplies only
  /// one of them shows the other from a parent culture or the neutral resources.
  /// </summary>
  public static string SchedulerStringId_GotoDateWindow_Date { get { return ResourceManager.GetString("SchedulerStringId.GotoDateWindow_Date", resourceCulture); } }

  public static string SchedulerStringId_GotoDateWindow_ShowIn { get { return ResourceManager.GetString("SchedulerStringId.GotoDateWindow_ShowIn", resourceCulture); } }

  /// <summary>
  /// Interval_From and Interval_To are looked up separately; a caller pairing them reads
  /// resourceCulture twice, once per property.
  /// </summary>
  public static string SchedulerStringId_Interval_From { get { return ResourceManager.GetString("SchedulerStringId.Interval_From", resourceCulture); } }

  public static string SchedulerStringId_Interval_To { get { return ResourceManager.GetString("SchedulerStringId.Interval_To", resourceCulture); } }

  /// <summary>
  /// Start of the MenuCmd_ keys. Many of them share a suffix with a DescCmd_ key above, for example
  /// MenuCmd_NewAppointment and DescCmd_NewAppointment, yet each pair is two separate resource
  /// entries.
  /// </summary>
  public static string SchedulerStringId_MenuCmd_CancelDropAppointments { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_CancelDropAppointments", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_CopyAppointment { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_CopyAppointment", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_CopyAppointmentsOnDrop { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_CopyAppointmentsOnDrop", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_CustomizeTimeRuler { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_CustomizeTimeRuler", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_CutAppointment { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_CutAppointment", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_DeleteAppointment { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_DeleteAppointment", resourceCulture); } }

  /// <summary>
  /// Reads "SchedulerStringId.MenuCmd_EditSeries"; the similar EditOccurrenceWindow_EditSeries key
  /// above is not consulted as a fallback if this one is missing, the result is simply null.
  /// </summary>
  public static string SchedulerStringId_MenuCmd_EditSeries { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_EditSeries", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_GotoDate { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_GotoDate", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_GotoToday { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_GotoToday", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_LabelAs { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_LabelAs", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_MoveAppointmentsOnDrop { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_MoveAppointmentsOnDrop", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_NavigateBackward { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_NavigateBackward", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_NavigateForward { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_NavigateForward", resourceCulture); } }

  /// <summary>
  /// MenuCmd_NewAllDayEvent mirrors DescCmd_NewAllDayEvent only by name; the two getters share no
  /// code path beyond ResourceManager and resourceCulture.
  /// </summary>
  public static string SchedulerStringId_MenuCmd_NewAllDayEvent { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_NewAllDayEvent", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_NewAppointment { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_NewAppointment", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_NewRecurringAppointment { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_NewRecurringAppointment", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_NewRecurringEvent { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_NewRecurringEvent", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_OpenAppointment { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_OpenAppointment", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_OpenRemindersWindow { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_OpenRemindersWindow", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_PasteAppointment { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_PasteAppointment", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_Reminder { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_Reminder", resourceCulture); } }

  /// <summary>
  /// Each getter issues its own GetString call, so reading this property repeatedly costs one
  /// lookup per read; a caller that needs the text in a loop can hold the returned string.
  /// </summary>
  public static string SchedulerStringId_MenuCmd_RestoreOccurrence { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_RestoreOccurrence", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_ShowTimeAs { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_ShowTimeAs", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_ShowWorkDaysOnly { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_ShowWorkDaysOnly", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_ShowWorkTimeOnly { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_ShowWorkTimeOnly", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_SwitchSnapToCells { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchSnapToCells", resourceCulture); } }

  /// <summary>
  /// The three SwitchToGroupBy keys differ only in their last word, so a mistyped key in one getter
  /// would return null for that menu item while the others still resolve.
  /// </summary>
  public static string SchedulerStringId_MenuCmd_SwitchToGroupByDate { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToGroupByDate", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_SwitchToGroupByNone { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToGroupByNone", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_SwitchToGroupByResource { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToGroupByResource", resourceCulture); } }

  /// <summary>
  /// Returns the text for key "SchedulerStringId.MenuCmd_SwitchViewMenu" exactly as stored for the
  /// resolved culture.
  /// </summary>
  public static string SchedulerStringId_MenuCmd_SwitchViewMenu { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchViewMenu", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_TimeScaleCaptionsMenu { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_TimeScaleCaptionsMenu", resourceCulture); } }

  public static string SchedulerStringId_MenuCmd_TimeScalesMenu { get { return ResourceManager.GetString("SchedulerStringId.MenuCmd_TimeScalesMenu", resourceCulture); } }

  /// <summary>
  /// Start of the MonthlyRecurrenceControl_ keys. The four values are fetched separately; combining
  /// them into one phrase is left to the caller, and a culture with different word order still
  /// receives each piece as its own string.
  /// </summary>
  public static string SchedulerStringId_MonthlyRecurrenceControl_Day { get { return ResourceManager.GetString("SchedulerStringId.MonthlyRecurrenceControl_Day", resourceCulture); } }

  public static string SchedulerStringId_MonthlyRecurrenceControl_MonthOrMonths { get { return ResourceManager.GetString("SchedulerStringId.MonthlyRecurrenceControl_MonthOrMonths", resourceCulture); } }

  public static string SchedulerStringId_MonthlyRecurrenceControl_OfEvery { get { return ResourceManager.GetString("SchedulerStringId.MonthlyRecurrenceControl_OfEvery", resourceCulture); } }

  public static string SchedulerStringId_MonthlyRecurrenceControl_The { get { return ResourceManager.GetString("SchedulerStringId.MonthlyRecurrenceControl_The", resourceCulture); } }

  /// <summary>
  /// Start of the Msg_ keys. These getters only supply text; whether a message is shown, and with
  /// what values around it, is decided by the caller.
  /// </summary>
  public static string SchedulerStringId_Msg_Conflict { get { return ResourceManager.GetString("SchedulerStringId.Msg_Conflict", resourceCulture); } }

  public static string SchedulerStringId_Msg_DateOutsideLimitInterval { get { return ResourceManager.GetString("SchedulerStringId.Msg_DateOutsideLimitInterval", resourceCulture); } }

  public static string SchedulerStringId_Msg_InvalidDayNumber { get { return ResourceManager.GetString("SchedulerStringId.Msg_InvalidDayNumber", resourceCulture); } }

  public static string SchedulerStringId_Msg_InvalidDayOfWeek { get { return ResourceManager.GetString("SchedulerStringId.Msg_InvalidDayOfWeek", resourceCulture); } }

  public static string SchedulerStringId_Msg_InvalidEndDate { get { return ResourceManager.GetString("SchedulerStringId.Msg_InvalidEndDate", resourceCulture); } }

  /// <summary>
  /// Like every getter here, this one returns null rather than throwing when the key exists in no
  /// culture in the chain; it throws only if the ResourceManager cannot find usable resources at
  /// all.
  /// </summary>
  public static string SchedulerStringId_Msg_RecurrenceExceptionsWillBeLost { get { return ResourceManager.GetString("SchedulerStringId.Msg_RecurrenceExceptionsWillBeLost", resourceCulture); } }

  public static string SchedulerStringId_Msg_SaveBeforeClose { get { return ResourceManager.GetString("SchedulerStringId.Msg_SaveBeforeClose", resourceCulture); } }

  public static string SchedulerStringId_Msg_WarningDayNumber { get { return ResourceManager.GetString("SchedulerStringId.Msg_WarningDayNumber", resourceCulture); } }

  /// <summary>
  /// PageCaption_Actions and PageCaption_Options are independent keys, each resolved against
  /// resourceCulture at the time it is read.
  /// </summary>
  public static string SchedulerStringId_PageCaption_Actions { get { return ResourceManager.GetString("SchedulerStringId.PageCaption_Actions", resourceCulture); } }

  public static string SchedulerStringId_PageCaption_Options { get { return ResourceManager.GetString("SchedulerStringId.PageCaption_Options", resourceCulture); } }

  /// <summary>
  /// Reads key "SchedulerStringId.RecurrenceControl_RecurEvery"; its prefix RecurrenceControl_
  /// differs from RecurrenceRangeControl_ and RecurrenceWindow_ below, and the prefix is part of
  /// the key that must match.
  /// </summary>
  public static string SchedulerStringId_RecurrenceControl_RecurEvery { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceControl_RecurEvery", resourceCulture); } }

  /// <summary>
  /// The four RecurrenceRangeControl_ keys are separate entries; a culture that supplies EndAfter
  /// but not Occurrences shows the fallback text for the one it lacks.
  /// </summary>
  public static string SchedulerStringId_RecurrenceRangeControl_EndAfter { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceRangeControl_EndAfter", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceRangeControl_EndBy { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceRangeControl_EndBy", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceRangeControl_NoEndDate { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceRangeControl_NoEndDate", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceRangeControl_Occurrences { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceRangeControl_Occurrences", resourceCulture); } }

  /// <summary>
  /// Start of the RecurrenceWindow_ keys. Each returns one label as stored, with no shared cache,
  /// so a window that reads them all makes one lookup per label.
  /// </summary>
  public static string SchedulerStringId_RecurrenceWindow_AppointmentTime { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceWindow_AppointmentTime", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceWindow_DayNumber { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceWindow_DayNumber", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceWindow_DayOfWeek { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceWindow_DayOfWeek", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceWindow_Duration { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceWindow_Duration", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceWindow_End { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceWindow_End", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceWindow_RangeOfRecurrence { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceWindow_RangeOfRecurrence", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceWindow_RecurrencePattern { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceWindow_RecurrencePattern", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceWindow_Start { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceWindow_Start", resourceCulture); } }

  /// <summary>
  /// RecurrenceWindow_TimeZone and TimeRulerWindow_TimeZone below are different keys, so the same
  /// word can be localized differently for the two windows.
  /// </summary>
  public static string SchedulerStringId_RecurrenceWindow_TimeZone { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceWindow_TimeZone", resourceCulture); } }

  public static string SchedulerStringId_RecurrenceWindow_Title { get { return ResourceManager.GetString("SchedulerStringId.RecurrenceWindow_Title", resourceCulture); } }

  /// <summary>
  /// Start of the RemindersWindow_ keys. The key text is used exactly as written here, and the
  /// resource entry has to carry the same spelling for the lookup to succeed.
  /// </summary>
  public static string SchedulerStringId_RemindersWindow_ClickSnoozeToBeReminderAgainIn { get { return ResourceManager.GetString("SchedulerStringId.RemindersWindow_ClickSnoozeToBeReminderAgainIn", resourceCulture); } }

  public static string SchedulerStringId_RemindersWindow_Dismiss { get { return ResourceManager.GetString("SchedulerStringId.RemindersWindow_Dismiss", resourceCulture); } }

  public static string SchedulerStringId_RemindersWindow_DismissAll { get { return ResourceManager.GetString("SchedulerStringId.RemindersWindow_DismissAll", resourceCulture); } }

  public static string SchedulerStringId_RemindersWindow_Now { get { return ResourceManager.GetString("SchedulerStringId.RemindersWindow_Now", resourceCulture); } }

  public static string SchedulerStringId_RemindersWindow_OpenItem { get { return ResourceManager.GetString("SchedulerStringId.RemindersWindow_OpenItem", resourceCulture); } }

  /// <summary>
  /// Returned as stored, so if this text is meant to be combined with a time span, that combining
  /// happens in the caller and not in this getter.
  /// </summary>
  public static string SchedulerStringId_RemindersWindow_OverdueTimeBeforeAppointmentStart { get { return ResourceManager.GetString("SchedulerStringId.RemindersWindow_OverdueTimeBeforeAppointmentStart", resourceCulture); } }

  public static string SchedulerStringId_RemindersWindow_Snooze { get { return ResourceManager.GetString("SchedulerStringId.RemindersWindow_Snooze", resourceCulture); } }

  /// <summary>
  /// Start of the ResourceTree_ keys. The MenuCmd_ segment here sits after ResourceTree_, so these
  /// keys do not collide with the scheduler MenuCmd_ keys above even where the last word matches.
  /// </summary>
  public static string SchedulerStringId_ResourceTree_MenuCmd_Delete { get { return ResourceManager.GetString("SchedulerStringId.ResourceTree_MenuCmd_Delete", resourceCulture); } }

  public static string SchedulerStringId_ResourceTree_MenuCmd_Find { get { return ResourceManager.GetString("SchedulerStringId.ResourceTree_MenuCmd_Find", resourceCulture); } }

  public static string SchedulerStringId_ResourceTree_MenuCmd_NewGroup { get { return ResourceManager.GetString("SchedulerStringId.ResourceTree_MenuCmd_NewGroup", resourceCulture); } }

  public static string SchedulerStringId_ResourceTree_MenuCmd_NewResource { get { return ResourceManager.GetString("SchedulerStringId.ResourceTree_MenuCmd_NewResource", resourceCulture); } }

  public static string SchedulerStringId_ResourceTree_MenuCmd_Rename { get { return ResourceManager.GetString("SchedulerStringId.ResourceTree_MenuCmd_Rename", resourceCulture); } }

  /// <summary>
  /// ResourceTree_NewGroupText and ResourceTree_NewResourceText are read independently and returned
  /// unchanged; any numbering added to them is done by the caller.
  /// </summary>
  public static string SchedulerStringId_ResourceTree_NewGroupText { get { return ResourceManager.GetString("SchedulerStringId.ResourceTree_NewGroupText", resourceCulture); } }

  public static string SchedulerStringId_ResourceTree_NewResourceText { get { return ResourceManager.GetString("SchedulerStringId.ResourceTree_NewResourceText", resourceCulture); } }

  /// <summary>
  /// The three SnapToCells_ values are separate lookups, one per option; a caller that lists all
  /// three options makes three GetString calls.
  /// </summary>
  public static string SchedulerStringId_SnapToCells_Always { get { return ResourceManager.GetString("SchedulerStringId.SnapToCells_Always", resourceCulture); } }

  public static string SchedulerStringId_SnapToCells_Auto { get { return ResourceManager.GetString("SchedulerStringId.SnapToCells_Auto", resourceCulture); } }

  public static string SchedulerStringId_SnapToCells_Never { get { return ResourceManager.GetString("SchedulerStringId.SnapToCells_Never", resourceCulture); } }

  /// <summary>
  /// Start of the TextRecurrenceType keys. Unlike most keys here they have no underscore after the
  /// group prefix, so the property name carries a single underscore:
  /// "SchedulerStringId.TextRecurrenceTypeDaily" becomes SchedulerStringId_TextRecurrenceTypeDaily.
  /// </summary>
  public static string SchedulerStringId_TextRecurrenceTypeDaily { get { return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeDaily", resourceCulture); } }

  public static string SchedulerStringId_TextRecurrenceTypeHourly { get { return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeHourly", resourceCulture); } }

  public static string SchedulerStringId_TextRecurrenceTypeMinutely { get { return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeMinutely", resourceCulture); } }

  public static string SchedulerStringId_TextRecurrenceTypeMonthly { get { return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeMonthly", resourceCulture); } }

  public static string SchedulerStringId_TextRecurrenceTypeWeekly { get { return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeWeekly", resourceCulture); } }

  public static string SchedulerStringId_TextRecurrenceTypeYearly { get { return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeYearly", resourceCulture); } }

  /// <summary>
  /// TimeRulerWindow_CurrentTime and TimeRulerWindow_TimeZone are looked up separately against
  /// resourceCulture.
  /// </summary>
  public static string SchedulerStringId_TimeRulerWindow_CurrentTime { get { return ResourceManager.GetString("SchedulerStringId.TimeRulerWindow_CurrentTime", resourceCulture); } }

  public static string SchedulerStringId_TimeRulerWindow_TimeZone { get { return ResourceManager.GetString("SchedulerStringId.TimeRulerWindow_TimeZone", resourceCulture); } }

  /// <summary>
  /// Start of the Tooltip_ keys. Tooltip_Start and Tooltip_End share their last word with
  /// RecurrenceWindow_Start and RecurrenceWindow_End but are distinct entries.
  /// </summary>
  public static string SchedulerStringId_Tooltip_Description { get { return ResourceManager.GetString("SchedulerStringId.Tooltip_Description", resourceCulture); } }

  public static string SchedulerStringId_Tooltip_End { get { return ResourceManager.GetString("SchedulerStringId.Tooltip_End", resourceCulture); } }

  public static string SchedulerStringId_Tooltip_Location { get { return ResourceManager.GetString("SchedulerStringId.Tooltip_Location", resourceCulture); } }

  public static string SchedulerStringId_Tooltip_Reminder { get { return ResourceManager.GetString("SchedulerStringId.Tooltip_Reminder", resourceCulture); } }

  public static string SchedulerStringId_Tooltip_Resources { get { return ResourceManager.GetString("SchedulerStringId.Tooltip_Resources", resourceCulture); } }

  public static string SchedulerStringId_Tooltip_Start { get { return ResourceManager.GetString("SchedulerStringId.Tooltip_Start", resourceCulture); } }

  /// <summary>
  /// Reads "SchedulerStringId.WeeklyRecurrenceControl_WeekOrWeeksOn" as a single string; the getter
  /// does not choose between singular and plural forms.
  /// </summary>
  public static string SchedulerStringId_WeeklyRecurrenceControl_WeekOrWeeksOn { get { return ResourceManager.GetString("SchedulerStringId.WeeklyRecurrenceControl_WeekOrWeeksOn", resourceCulture); } }

  /// <summary>
  /// This key ends in a lowercase "of" while the next ends in "On". With default case-sensitive
  /// lookup the resource entry must keep that exact casing, or the getter returns null.
  /// </summary>
  public static string SchedulerStringId_YearlyRecurrenceControl_of { get { return ResourceManager.GetString("SchedulerStringId.YearlyRecurrenceControl_of", resourceCulture); } }

  public static string SchedulerStringId_YearlyRecurrenceControl_On { get { return ResourceManager.GetString("SchedulerStringId.YearlyRecurrenceControl_On", resourceCulture); } }

  public static string SchedulerStringId_YearlyRecurrenceControl_OnThe { get { return ResourceManager.GetString("SchedulerStringId.YearlyRecurrenceControl_OnThe", resourceCulture); } }

  /// <summary>
  /// Like WeekOrWeeksOn and MonthOrMonths, the value is one stored string; nothing here selects a
  /// form by count.
  /// </summary>
  public static string SchedulerStringId_YearlyRecurrenceControl_YearOrYears { get { return ResourceManager.GetString("SchedulerStringId.YearlyRecurrenceControl_YearOrYears", resourceCulture); } }

  /// <summary>
  /// Start of the SearchPanelStringId keys. Only the prefix changes; the lookup still goes through
  /// the same ResourceManager and resourceCulture as the scheduler keys.
  /// </summary>
  public static string SearchPanelStringId_ButtonText_Replace { get { return ResourceManager.GetString("SearchPanelStringId.ButtonText_Replace", resourceCulture); } }

  public static string SearchPanelStringId_ButtonText_ReplaceAll { get { return ResourceManager.GetString("SearchPanelStringId.ButtonText_ReplaceAll", resourceCulture); } }

  /// <summary>
  /// The ButtonTooltip_ getters return tooltip texts as stored; none of them take arguments or vary
  /// with any state other than resourceCulture.
  /// </summary>
  public static string SearchPanelStringId_ButtonTooltip_Close { get { return ResourceManager.GetString("SearchPanelStringId.ButtonTooltip_Close", resourceCulture); } }

  public static string SearchPanelStringId_ButtonTooltip_FindNext { get { return ResourceManager.GetString("SearchPanelStringId.ButtonTooltip_FindNext", resourceCulture); } }

  public static string SearchPanelStringId_ButtonTooltip_FindPrev { get { return ResourceManager.GetString("SearchPanelStringId.ButtonTooltip_FindPrev", resourceCulture); } }

  public static string SearchPanelStringId_ButtonTooltip_SearchOptions { get { return ResourceManager.GetString("SearchPanelStringId.ButtonTooltip_SearchOptions", resourceCulture); } }

  public static string SearchPanelStringId_LabelText_Find { get { return ResourceManager.GetString("SearchPanelStringId.LabelText_Find", resourceCulture); } }

  public static string SearchPanelStringId_LabelText_Replace { get { return ResourceManager.GetString("SearchPanelStringId.LabelText_Replace", resourceCulture); } }

  /// <summary>
  /// The key is used exactly as written here, including its spelling, and renaming the property
  /// would not change it; the resource entry must match this literal for a value to come back.
  /// </summary>
  public static string SearchPanelStringId_MenuCheckItem_CaseSensative { get { return ResourceManager.GetString("SearchPanelStringId.MenuCheckItem_CaseSensative", resourceCulture); } }

  public static string SearchPanelStringId_MenuCheckItem_UseRegularExpression { get { return ResourceManager.GetString("SearchPanelStringId.MenuCheckItem_UseRegularExpression", resourceCulture); } }

  public static string SearchPanelStringId_MenuCheckItem_WholeWord { get { return ResourceManager.GetString("SearchPanelStringId.MenuCheckItem_WholeWord", resourceCulture); } }

  /// <summary>
  /// Start of the SpellCheckerStringId keys. The Form_EditCustomDictionary_ and Form_Spelling_
  /// segments keep button texts such as CancelButton apart, so each form's buttons need their own
  /// resource entries.
  /// </summary>
  public static string SpellCheckerStringId_Form_EditCustomDictionary_CancelButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_EditCustomDictionary_CancelButton", resourceCulture); } }

  public static string SpellCheckerStringId_Form_EditCustomDictionary_Caption { get { return ResourceManager.GetString("SpellCheckerStringId.Form_EditCustomDictionary_Caption", resourceCulture); } }

  public static string SpellCheckerStringId_Form_EditCustomDictionary_OkButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_EditCustomDictionary_OkButton", resourceCulture); } }

  public static string SpellCheckerStringId_Form_Spelling_AddButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_AddButton", resourceCulture); } }

  public static string SpellCheckerStringId_Form_Spelling_CancelButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_CancelButton", resourceCulture); } }

  /// <summary>
  /// Returns the entry for "SpellCheckerStringId.Form_Spelling_Caption" as stored for the resolved
  /// culture, with no trimming or formatting.
  /// </summary>
  public static string SpellCheckerStringId_Form_Spelling_Caption { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_Caption", resourceCulture); } }

  public static string SpellCheckerStringId_Form_Spelling_ChangeAllButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_ChangeAllButton", resourceCulture); } }

  public static string SpellCheckerStringId_Form_Spelling_ChangeButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_ChangeButton", resourceCulture); } }

  /// <summary>
  /// Form_Spelling_ChangeTo and Form_Spelling_ChangeButton are distinct keys even though both start
  /// with Change, so the label and the button can read differently.
  /// </summary>
  public static string SpellCheckerStringId_Form_Spelling_ChangeTo { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_ChangeTo", resourceCulture); } }

  public static string SpellCheckerStringId_Form_Spelling_CloseButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_CloseButton", resourceCulture); } }

  public static string SpellCheckerStringId_Form_Spelling_DeleteButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_DeleteButton", resourceCulture); } }

  public static string SpellCheckerStringId_Form_Spelling_IgnoreAllButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_IgnoreAllButton", resourceCulture); } }

  public static string SpellCheckerStringId_Form_Spelling_IgnoreButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_IgnoreButton", resourceCulture); } }

  /// <summary>
  /// Form_Spelling_NoSuggestions and Form_Spelling_NotInDictionary are plain lookups like the rest;
  /// an absent entry in every culture of the chain yields null.
  /// </summary>
  public static string SpellCheckerStringId_Form_Spelling_NoSuggestions { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_NoSuggestions", resourceCulture); } }

  public static string SpellCheckerStringId_Form_Spelling_NotInDictionary { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_NotInDictionary", resourceCulture); } }

  /// <summary>
  /// Last getter of the group; like the others it makes a fresh GetString call on each read and
  /// picks up any change to resourceCulture immediately.
  /// </summary>
  public static string SpellCheckerStringId_Form_Spelling_OptionsButton { get { return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_OptionsButton", resourceCulture); } }
}

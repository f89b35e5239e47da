namespace Obmerio.ZalnoRen.Lite.Reminder.Wpf;

/// <summary>
/// Names of the localized strings the reminder screens look up; only the names are used (nameof).
/// </summary>
public static class ResourceKeys
{
    public const string Reminder_AddNewTitle = nameof(Reminder_AddNewTitle);
    public const string Reminder_EditTitle = nameof(Reminder_EditTitle);
    public const string Reminder_DuplicateTitle = nameof(Reminder_DuplicateTitle);
}

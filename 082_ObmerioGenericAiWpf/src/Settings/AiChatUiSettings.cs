/*
 * Reads and writes chat UI preferences kept inside one "AiSettings" object in the user settings
 * store, fetching that object again on every get and set so each access sees the latest stored
 * values.
 */
using Obmerio.Core.Common;
using Obmerio.Generic.Ai.Settings;

namespace Obmerio.Generic.Ai.Wpf.Settings;

public sealed class AiChatUiSettings
{
    private readonly IUserSettingsManager userSettingsManager = HostManager.GetRequiredService<IUserSettingsManager>();

    private AiSettings GetAiSettings() =>
        userSettingsManager.GetObject<AiSettings>("AiSettings", new AiSettings()) ?? new AiSettings();

    public string? AiChatModel
    {
        // Falls back to a standalone "AiChatModel" value when the object has none, but the setter
        // writes only to the object.
        get => GetAiSettings().AiChatModel ?? userSettingsManager.GetValue<string>("AiChatModel");
        set { var s = GetAiSettings(); s.AiChatModel = value; userSettingsManager.SetObject("AiSettings", s); }
    }

    public string? AiChatMruQuestions
    {
        get => GetAiSettings().AiChatMruQuestions ?? userSettingsManager.GetValue<string>("AiChatMruQuestions");
        set { var s = GetAiSettings(); s.AiChatMruQuestions = value; userSettingsManager.SetObject("AiSettings", s); }
    }

    public void Save()
    {
    }
}

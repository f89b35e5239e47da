/*
 * Exposes AI settings by reading them fresh from the user settings manager on every property
 * access, with nothing cached. Values come from an AiSettings object stored under the "AiSettings"
 * key. The OpenAI key and chat model fall back to separate flat values, and most other properties
 * fall back to hard-coded defaults. The Azure properties have no fallback and can return null.
 */
using Obmerio.Core.Common;

namespace Obmerio.Generic.Ai.Settings;

public sealed class AiChatSettings
{
    /// <summary>
    /// Resolved from the host when an instance is created, so the host must already be able to
    /// supply IUserSettingsManager at that point.
    /// </summary>
    private readonly IUserSettingsManager userSettingsManager = HostManager.GetRequiredService<IUserSettingsManager>();

    /// <summary>
    /// A missing or null stored object becomes a new AiSettings, so its initializer defaults apply.
    /// </summary>
    private AiSettings GetAiSettings()
        => userSettingsManager.GetObject("AiSettings", new AiSettings()) ?? new AiSettings();

    // ── OpenAI ──────────────────────────────────────────────────────────────
    public string OpenAIApiKey
        => GetAiSettings().OpenAIApiKey ?? userSettingsManager.GetValue<string>("OpenAIApiKey");

    /// <summary>
    /// The stored object defaults this to gpt-4o-mini, so the flat "AiChatModel" value is used only
    /// when the stored model is explicitly null.
    /// </summary>
    public string AiChatModel
        => GetAiSettings().AiChatModel ?? userSettingsManager.GetValue<string>("AiChatModel");

    /// <summary>
    /// Zero or negative values become 20; the getter reads the stored settings twice.
    /// </summary>
    public int AiChatHistoryMaxEntries
        => GetAiSettings().AiChatHistoryMaxEntries > 0 ? GetAiSettings().AiChatHistoryMaxEntries : 20;

    // ── Azure OpenAI ─────────────────────────────────────────────────────────
    public string AzureOpenAIApiKey
        => GetAiSettings().AzureOpenAIApiKey;

    public string AzureOpenAIEndpoint
        => GetAiSettings().AzureOpenAIEndpoint;

    public string AzureOpenAIDeployment
        => GetAiSettings().AzureOpenAIDeployment;

    public string AzureOpenAIApiVersion
        => GetAiSettings().AzureOpenAIApiVersion;

    // ── Ollama ───────────────────────────────────────────────────────────────
    public string OllamaEndpoint
        => GetAiSettings().OllamaEndpoint?.TrimEnd('/') ?? "http://localhost:11434";

    /// <summary>
    /// A null stored model falls back to llama3.2; an empty string is returned as is.
    /// </summary>
    public string OllamaModel
        => GetAiSettings().OllamaModel ?? "llama3.2";

    // ── Schema ───────────────────────────────────────────────────────────────
    public int SchemaMaxTables
        => GetAiSettings().SchemaMaxTables > 0 ? GetAiSettings().SchemaMaxTables : 60;

    public int SchemaMaxColumnsPerTable
        => GetAiSettings().SchemaMaxColumnsPerTable > 0 ? GetAiSettings().SchemaMaxColumnsPerTable : 30;

    /// <summary>
    /// Like the other schema limits, zero or negative values fall back to the default, here 12000
    /// characters.
    /// </summary>
    public int SchemaMaxChars
        => GetAiSettings().SchemaMaxChars > 0 ? GetAiSettings().SchemaMaxChars : 12000;
}

/*
 * Holds the AI settings stored under one key; AiChatSettings reads them, and the property
 * initializers supply defaults whenever a new instance is created because no stored object exists.
 */
namespace Obmerio.Generic.Ai.Settings;

public sealed class AiSettings
{
    public string OpenAIApiKey { get; set; }
    public string AiChatModel { get; set; } = "gpt-4o-mini";
    public int AiChatHistoryMaxEntries { get; set; } = 20;
    public string AiChatMruQuestions { get; set; }
    
    public string AzureOpenAIApiKey { get; set; }
    public string AzureOpenAIEndpoint { get; set; }
    public string AzureOpenAIDeployment { get; set; }
    /// <summary>
    /// Azure OpenAI API version used unless stored settings replace it.
    /// </summary>
    public string AzureOpenAIApiVersion { get; set; } = "2024-12-01-preview";

    public string OllamaEndpoint { get; set; } = "http://localhost:11434";
    public string OllamaModel { get; set; } = "llama3.2";

    public int SchemaMaxTables { get; set; } = 60;
    public int SchemaMaxColumnsPerTable { get; set; } = 30;
    public int SchemaMaxChars { get; set; } = 12000;
}

/*
 * Registers the AI database assistant and its dependencies in Autofac, all as single instances
 * shared for the container's lifetime. Provider must be set before the container is built, because
 * Load reads it once to choose the IAiChatClient implementation. The chat history store is built
 * from the settings object, so its capacity comes from AiChatHistoryMaxEntries. Because that
 * registration uses IfNotRegistered, a history store registered before it keeps precedence.
 */
using System.Net.Http;
using Autofac;
using Obmerio.Generic.Ai.Abstractions;
using Obmerio.Generic.Ai.Services;
using Obmerio.Generic.Ai.Settings;
using Obmerio.Abstractions;

namespace Obmerio.Generic.Ai;

public class ObmerioGenericAiModule : Module
{
    /// <summary>
    /// Defaults to OpenAI and is read only inside Load, so changing it after the container is built
    /// has no effect.
    /// </summary>
    public AiProvider Provider { get; set; } = AiProvider.OpenAI;

    protected override void Load(ContainerBuilder builder)
    {
        // Settings
        builder.Register(_ => new Settings.AiChatSettings()).SingleInstance();

        // HTTP client (shared)
        builder.Register(_ => new HttpClient()).As<HttpClient>().SingleInstance();

        // AI chat client — provider selectable at module registration level
        switch (Provider)
        {
            case AiProvider.AzureOpenAI:
                builder.RegisterType<Services.AzureOpenAiChatClient>().As<IAiChatClient>().SingleInstance();
                break;
            case AiProvider.Ollama:
                builder.RegisterType<Services.OllamaChatClient>().As<IAiChatClient>().SingleInstance();
                break;
            case AiProvider.OpenAI:
            // Any Provider value not listed above, including OpenAI, falls back to the OpenAI
            // client.
            default:
                builder.RegisterType<Services.OpenAiChatClient>().As<IAiChatClient>().SingleInstance();
                break;
        }

        // DB context & SQL runner
        builder.RegisterType<EfCoreSchemaPromptProvider>().As<IDbQueryContextProvider>().SingleInstance();
        builder.RegisterType<EfCoreQueryRunner>().As<ISqlQueryRunner>().SingleInstance();

        // Chat history store
        builder.Register(ctx =>
            {
                // The settings singleton is resolved once here, so the history capacity is fixed
                // when the store is first created; a non-positive configured value yields 20.
                var settings = ctx.Resolve<Settings.AiChatSettings>();
                return new InMemoryAiChatHistoryStore(settings.AiChatHistoryMaxEntries);
            })
            .As<IAiChatHistoryStore>()
            .SingleInstance()
            .IfNotRegistered(typeof(IAiChatHistoryStore));

        // Main DB assistant
        builder.RegisterType<AiDbAssistant>().As<IAiDbAssistant>().SingleInstance();
    }
}

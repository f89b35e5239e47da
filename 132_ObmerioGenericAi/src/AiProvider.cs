/*
 * Enumerates three AI provider choices: OpenAI, Azure OpenAI, Ollama.
 */
namespace Obmerio.Generic.Ai;

public enum AiProvider
{
	OpenAI,
	AzureOpenAI,
	Ollama
}

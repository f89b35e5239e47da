/*
 * Holds one chat message's role and text, fixed at construction, unvalidated.
 */
namespace Obmerio.Generic.Ai.Models;

public sealed class AiChatMessage
{
	public AiChatRole Role { get; }

	public string Content { get; }

	public AiChatMessage(AiChatRole role, string content)
	{
		Role = role;
		Content = content;
	}
}

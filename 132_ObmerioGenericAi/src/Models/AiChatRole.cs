/*
 * Chat roles that both clients map to lowercase wire strings.
 */
namespace Obmerio.Generic.Ai.Models;

public enum AiChatRole
{
	System,
	User,
	Assistant
}

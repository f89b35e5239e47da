/*
 * Deserialization target for a chat completion reply: only choices[].message.content is mapped,
 * other JSON fields are ignored, and Choices starts as an empty list.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obmerio.Generic.Ai.Models;

public sealed class OpenAiChatResponse
{
	[JsonPropertyName("choices")]
	public List<Choice> Choices { get; set; } = new List<Choice>();

	public sealed class Choice
	{
		[JsonPropertyName("message")]
		public Message Message { get; set; }
	}

	public sealed class Message
	{
		[JsonPropertyName("content")]
		public string Content { get; set; }
	}
}

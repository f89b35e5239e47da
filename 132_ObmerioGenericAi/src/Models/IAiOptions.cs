/*
 * Read-only contract exposing an API key, a model name and MruStorage.
 */
namespace Obmerio.Generic.Ai.Models;

public interface IAiOptions
{
	string ApiKey { get; }

	string Model { get; }

	int MruStorage { get; }
}

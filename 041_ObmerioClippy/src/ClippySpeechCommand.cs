namespace Obmerio.Clippy;

/// <summary>
/// A command and the spoken phrases that trigger it.
/// </summary>
/// <param name="CommandName">Name handed back in <see cref="ClippySpeechRecognitionEventArgs.CommandName"/>.</param>
/// <param name="Phrases">Phrases in the recognition language.</param>
public sealed record ClippySpeechCommand(string CommandName, IReadOnlyList<string> Phrases);

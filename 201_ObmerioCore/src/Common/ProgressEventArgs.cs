namespace Obmerio.Core.Common;

/// <summary>
/// This is the handler for progress reporting events.
/// </summary>
public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

/// <summary>
/// Progress of the named step: Value items done out of MaxValue.
/// </summary>
public class ProgressEventArgs : EventArgs
{
    public string Name { get; }
    public int Value { get; }
    public int MaxValue { get; }

    public ProgressEventArgs(string name, int value, int maxValue)
    {
        Name = name;
        Value = value;
        MaxValue = maxValue;
    }
}

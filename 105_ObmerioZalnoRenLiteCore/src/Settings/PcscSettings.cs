namespace Obmerio.ZalnoRen.Lite.Core.Settings;

/// <summary>
/// PC/SC card reader user settings: whether the reader is used and which reader.
/// </summary>
public sealed class PcscSettings
{
    public bool PcscConnection { get; set; }

    public string PcscReaderName { get; set; }
}

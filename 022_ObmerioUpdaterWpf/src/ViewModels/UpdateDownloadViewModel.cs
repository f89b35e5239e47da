/*
 * Holds the state of a download progress display and raises PropertyChanged on each change.
 * ProgressText is computed from the byte counts, so the setters of its inputs also announce it.
 * ProgressPercent is clamped to 0–100.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Obmerio.Updater.Wpf.ViewModels;

public sealed class UpdateDownloadViewModel : INotifyPropertyChanged
{
    private string _message = string.Empty;
    /// <summary>
    /// Starts as true, so a new instance shows indeterminate progress until a caller sets it to
    /// false.
    /// </summary>
    private bool _isIndeterminate = true;
    private double _progressPercent;
    private long? _bytesReceived;
    private long? _totalBytes;

    public string Message
    {
        get => _message;
        set => SetProperty(ref _message, value);
    }

    public bool IsIndeterminate
    {
        get => _isIndeterminate;
        set => SetProperty(ref _isIndeterminate, value);
    }

    public double ProgressPercent
    {
        get => _progressPercent;
        set
        {
            // Clamping happens before the change check, so setting 150 becomes 100 and raises
            // nothing when the value is already 100.
            double _clamped = Math.Clamp(value, 0, 100);
            if (SetProperty(ref _progressPercent, _clamped))
            {
                OnPropertyChanged(nameof(ProgressText));
            }
        }
    }

    public long? BytesReceived
    {
        get => _bytesReceived;
        set
        {
            if (SetProperty(ref _bytesReceived, value))
            {
                OnPropertyChanged(nameof(ProgressText));
            }
        }
    }

    public long? TotalBytes
    {
        get => _totalBytes;
        set
        {
            if (SetProperty(ref _totalBytes, value))
            {
                OnPropertyChanged(nameof(ProgressText));
            }
        }
    }

    public string ProgressText
    {
        get
        {
            if (BytesReceived is null) return string.Empty;
            // With an unknown or nonpositive total, only the received amount is shown, for example
            // "512 B" rather than "512 B / 0 B".
            if (TotalBytes is null || TotalBytes <= 0) return FormatBytes(BytesReceived.Value);
            return $"{FormatBytes(BytesReceived.Value)} / {FormatBytes(TotalBytes.Value)}";
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private bool SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        // Returns false without raising an event when the value is unchanged, which lets the
        // setters skip the extra ProgressText notification.
        if (Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    private void OnPropertyChanged(string? propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Divides by 1024 until the value is under 1024 or the unit is TB, then prints up to two
    /// decimals: 1536 gives 1.5 KB and 1048576 gives 1 MB.
    /// </summary>
    private static string FormatBytes(long value)
    {
        double _v = value;
        string[] _units = ["B", "KB", "MB", "GB", "TB"];
        int _unit = 0;
        while (_v >= 1024 && _unit < _units.Length - 1)
        {
            _v /= 1024;
            _unit++;
        }

        return $"{_v:0.##} {_units[_unit]}";
    }
}

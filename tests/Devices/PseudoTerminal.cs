using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace ZalnoRen.Tests.Devices;

/// <summary>
/// A Linux pseudo-terminal standing for a serial device: the code under test opens SlavePath as its
/// port, the test plays the device on the master side. A second slave handle stays open so bytes
/// written before the port closes can still be read.
/// </summary>
internal sealed class PseudoTerminal : IDisposable
{
    [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
    [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
    [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
    [DllImport("libc")] private static extern IntPtr ptsname(int fd);

    private readonly FileStream _master;
    private readonly FileStream _slaveKeeper;

    public PseudoTerminal()
    {
        var fd = posix_openpt(0x2 | 0x100); // O_RDWR | O_NOCTTY
        if (fd < 0 || grantpt(fd) != 0 || unlockpt(fd) != 0)
            throw new IOException("No pseudo-terminal available.");
        SlavePath = Marshal.PtrToStringAnsi(ptsname(fd))!;
        _master = new FileStream(new SafeFileHandle(fd, true), FileAccess.ReadWrite, 1);
        _slaveKeeper = new FileStream(SlavePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
    }

    public string SlavePath { get; }

    public void Write(string text)
    {
        _master.Write(Encoding.ASCII.GetBytes(text));
        _master.Flush();
    }

    public async Task<byte[]> ReadAsync(int count)
    {
        var buffer = new byte[count];
        var read = 0;
        await Task.Run(() =>
        {
            while (read < count)
            {
                var n = _master.Read(buffer, read, count - read);
                if (n <= 0) break;
                read += n;
            }
        }).WaitAsync(TimeSpan.FromSeconds(5));
        return buffer[..read];
    }

    public void Dispose()
    {
        _slaveKeeper.Dispose();
        _master.Dispose();
    }
}

/*
 * Holds an SMTP dialogue on a loopback port the system picks, one client at a time. Each RCPT TO
 * address is added to Recipients, and Data is completed with the body of the first message. The
 * constructor starts listening and launches the accept loop without awaiting it, and Dispose stops
 * the listener, which ends that loop.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ZalnoRen.Tests.Communication;

/// <summary>
/// A minimal SMTP listener on 127.0.0.1 (220/250/354/221) that keeps what each session sent.
/// </summary>
internal sealed class LocalSmtpServer : IDisposable
{
    /// <summary>
    /// Port 0 lets the system choose a free port, which Port reads back after Start.
    /// </summary>
    private readonly TcpListener _listener = new(IPAddress.Loopback, 0);

    public LocalSmtpServer()
    {
        _listener.Start();
        _ = AcceptAsync();
    }

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;
    public List<string> Recipients { get; } = [];
    public TaskCompletionSource<string> Data { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

    private async Task AcceptAsync()
    {
        // Stopping the listener makes the pending accept throw, and these two exception types are
        // swallowed so the unawaited loop ends quietly.
        try
        {
            while (true)
            {
                using var client = await _listener.AcceptTcpClientAsync();
                using var stream = client.GetStream();
                using var reader = new StreamReader(stream, Encoding.ASCII);
                using var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                await writer.WriteLineAsync("220 localhost ready");
                string? line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    // "RCPT TO:" is eight characters; for example "RCPT TO:<a@b>" gives "a@b".
                    // This branch falls through to the final else, so the line still gets 250 OK.
                    if (line.StartsWith("RCPT TO:", StringComparison.OrdinalIgnoreCase))
                        Recipients.Add(line[8..].Trim(' ', '<', '>'));
                    if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                    {
                        await writer.WriteLineAsync("354 end with <CRLF>.<CRLF>");
                        var data = new StringBuilder();
                        while ((line = await reader.ReadLineAsync()) is not null and not ".")
                            data.AppendLine(line);
                        await writer.WriteLineAsync("250 queued");
                        // TrySetResult keeps only the first message the server receives; later
                        // ones are read and acknowledged but not stored.
                        Data.TrySetResult(data.ToString());
                    }
                    else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase))
                    {
                        await writer.WriteLineAsync("221 bye");
                        break;
                    }
                    else
                        await writer.WriteLineAsync("250 OK");
                }
            }
        }
        catch (Exception ex) when (ex is ObjectDisposedException or SocketException) { }
    }

    public void Dispose() => _listener.Stop();
}

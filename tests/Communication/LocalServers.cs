using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ZalnoRen.Tests.Communication;

/// <summary>
/// A minimal SMTP listener on 127.0.0.1 (220/250/354/221) that keeps what each session sent.
/// </summary>
internal sealed class LocalSmtpServer : IDisposable
{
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
                    if (line.StartsWith("RCPT TO:", StringComparison.OrdinalIgnoreCase))
                        Recipients.Add(line[8..].Trim(' ', '<', '>'));
                    if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                    {
                        await writer.WriteLineAsync("354 end with <CRLF>.<CRLF>");
                        var data = new StringBuilder();
                        while ((line = await reader.ReadLineAsync()) is not null and not ".")
                            data.AppendLine(line);
                        await writer.WriteLineAsync("250 queued");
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

/// <summary>
/// An HttpListener on 127.0.0.1 and a free port that answers one request with a set reply and keeps
/// the request it got.
/// </summary>
internal sealed class LocalHttpServer : IDisposable
{
    private readonly HttpListener _listener = new();

    public LocalHttpServer(int status, string reply)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        BaseUrl = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}";
        probe.Stop();
        _listener.Prefixes.Add(BaseUrl + "/");
        _listener.Start();
        Request = AnswerAsync(status, reply);
    }

    public string BaseUrl { get; }
    public Task<(string Method, string Path, string? Authorization, string Body)> Request { get; }

    private async Task<(string, string, string?, string)> AnswerAsync(int status, string reply)
    {
        var context = await _listener.GetContextAsync();
        using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
        var body = await reader.ReadToEndAsync();
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json";
        var bytes = Encoding.UTF8.GetBytes(reply);
        await context.Response.OutputStream.WriteAsync(bytes);
        context.Response.Close();
        return (context.Request.HttpMethod, context.Request.Url!.AbsolutePath, context.Request.Headers["Authorization"], body);
    }

    public void Dispose() => _listener.Close();
}

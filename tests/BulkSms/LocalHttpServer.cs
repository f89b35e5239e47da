using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ZalnoRen.Tests.BulkSms;

/// <summary>
/// An HttpListener on 127.0.0.1 and a free port that answers each request through the given
/// handler (path, body) -> (status, reply) and keeps the bodies it got.
/// </summary>
internal sealed class LocalHttpServer : IDisposable
{
    private readonly HttpListener listener = new();

    public LocalHttpServer(Func<string, string, (int Status, string Reply)> handle)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        BaseUrl = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        listener.Prefixes.Add(BaseUrl);
        listener.Start();
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); } catch { return; }
                var body = await new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEndAsync();
                lock (Requests) Requests.Add(body);
                var (status, reply) = handle(context.Request.Url!.AbsolutePath, body);
                context.Response.StatusCode = status;
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(reply));
                context.Response.Close();
            }
        });
    }

    public string BaseUrl { get; }
    public List<string> Requests { get; } = [];

    public void Dispose() => listener.Close();
}

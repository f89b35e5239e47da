using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ZalnoRen.Tests.Shared;

/// <summary>A request the local server got.</summary>
public sealed record LocalHttpRequest(string Method, string Path, string Body, NameValueCollection Headers);

/// <summary>
/// An HttpListener on 127.0.0.1 and a free port that answers each request through the given handler
/// -> (status, JSON body) and keeps the requests it got.
/// </summary>
public sealed class LocalHttpServer : IDisposable
{
    private readonly HttpListener listener = new();

    /// <summary>Answers every request with one status and body.</summary>
    public LocalHttpServer(int status, string body = "") : this(_ => (status, body)) { }

    public LocalHttpServer(Func<LocalHttpRequest, (int Status, string Body)> handle)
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
                var request = new LocalHttpRequest(context.Request.HttpMethod, context.Request.Url!.AbsolutePath, body, context.Request.Headers);
                lock (Requests) Requests.Add(request);
                var (status, reply) = handle(request);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(reply));
                context.Response.Close();
            }
        });
    }

    public string BaseUrl { get; }
    public List<LocalHttpRequest> Requests { get; } = [];

    public void Dispose() => listener.Close();
}

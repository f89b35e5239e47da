using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ZalnoRen.Tests.Base;

/// <summary>
/// A small HTTP server on 127.0.0.1 that answers each request through the given handler
/// (method, path, body, headers) -> (status, JSON body).
/// </summary>
internal sealed class LocalHttpServer : IDisposable
{
    private readonly HttpListener listener = new();

    public LocalHttpServer(Func<string, string, string, System.Collections.Specialized.NameValueCollection, (int Status, string Body)> handle)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        BaseUrl = $"http://127.0.0.1:{port}/";
        listener.Prefixes.Add(BaseUrl);
        listener.Start();
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); } catch { return; }
                var body = await new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEndAsync();
                (int status, string reply) = handle(context.Request.HttpMethod, context.Request.Url!.AbsolutePath, body, context.Request.Headers);
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        });
    }

    public string BaseUrl { get; }

    public void Dispose() => listener.Close();
}

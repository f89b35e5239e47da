using Autofac;
using Obmerio.FraudProtection.Http;

namespace Obmerio.FraudProtection;

/// <summary>
/// Autofac module that registers <see cref="IFraudProtectionService"/> backed by a named
/// <see cref="IFraudProtectionApiClient"/> resolved from <see cref="FraudProtectionApiOptions"/>.
/// </summary>
public class ObmerioFraudProtectionModule : Module
{
    /// <summary>The base URL of the remote Fraud Protection API.</summary>
    public string ApiBaseUrl { get; set; } = string.Empty;

    /// <summary>The API key used to authenticate requests to the Fraud Protection API (e.g. <c>X-Api-Key</c> header).</summary>
    public string? ApiKey { get; set; }

    /// <summary>Timeout applied to all requests to the Fraud Protection API.</summary>
    public TimeSpan ApiTimeout { get; set; } = TimeSpan.FromSeconds(30);

    /// <inheritdoc />
    protected override void Load(ContainerBuilder builder)
    {
        // Captured once at Load, so changing the module properties after the container is built
        // has no effect.
        var options = new FraudProtectionApiOptions
        {
            BaseUrl = ApiBaseUrl,
            ApiKey = ApiKey,
            Timeout = ApiTimeout
        };

        builder.Register(_ =>
        {
            // One shared client for the container's lifetime through SingleInstance below, so the
            // base address, timeout and key header are fixed.
            var client = new HttpClient
            {
                BaseAddress = new Uri(options.BaseUrl.TrimEnd('/') + "/"),
                Timeout = options.Timeout
            };

            // A blank key sends no header at all rather than an empty one.
            if (!string.IsNullOrWhiteSpace(options.ApiKey))
                client.DefaultRequestHeaders.Add("X-Api-Key", options.ApiKey);

            return client;
        }).Named<HttpClient>("FraudProtection").SingleInstance();

        // The client is built without a logger, so its own log calls go to the null logger.
        builder.Register(ctx => new FraudProtectionApiClient(
            ctx.ResolveNamed<HttpClient>("FraudProtection")))
            .As<IFraudProtectionApiClient>()
            .SingleInstance();

        builder.RegisterType<FraudProtectionService>()
            .As<IFraudProtectionService>()
            .SingleInstance();
    }
}

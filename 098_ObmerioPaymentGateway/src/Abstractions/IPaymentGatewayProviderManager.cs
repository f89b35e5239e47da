using Obmerio.PaymentGateway.Models;

namespace Obmerio.PaymentGateway.Abstractions;

/// <summary>
/// Lists providers and their settings. Callers should pass names through NormalizeProviderName
/// before lookups so differently written names of one provider resolve to the same entry.
/// </summary>
public interface IPaymentGatewayProviderManager
{
    /// <summary>
    /// Gets supported provider names.
    /// </summary>
    /// <returns>Supported provider names.</returns>
    IReadOnlyList<string> GetSupportedProviders();

    /// <summary>
    /// Normalizes a provider name.
    /// </summary>
    /// <param name="providerName">Provider name received by the host.</param>
    /// <returns>Normalized provider name.</returns>
    string NormalizeProviderName(string providerName);

    /// <summary>
    /// Gets host-mapped setting definitions for a provider.
    /// </summary>
    /// <param name="providerName">Provider name.</param>
    /// <returns>Setting definitions applicable to the provider.</returns>
    IReadOnlyList<PaymentGatewaySettingDefinition> GetSettingDefinitions(string providerName);
}

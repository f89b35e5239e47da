/*
 * Describes the payment providers this gateway knows and the settings each one needs. Names are
 * matched case-insensitively against a fixed list of five and returned in their listed spelling;
 * any other name passes through unchanged. Setting definitions are a shared base set plus
 * provider-specific extras, built as a new list on each call.
 */
using Obmerio.PaymentGateway.Abstractions;
using Obmerio.PaymentGateway.Models;

namespace Obmerio.PaymentGateway.Services;

public sealed class PaymentGatewayProviderManager : IPaymentGatewayProviderManager
{
    /// <summary>
    /// These spellings are the canonical forms that NormalizeProviderName returns.
    /// </summary>
    private static readonly IReadOnlyList<string> SupportedProviders =
    [
        "iyzipay",
        "PayTR",
        "Payten",
        "ParamPOS",
        "Sipay"
    ];

    /// <summary>
    /// Every provider gets these five; UseSandbox is the only one given an extra "true" argument.
    /// </summary>
    private static readonly IReadOnlyList<PaymentGatewaySettingDefinition> BaseDefinitions =
    [
        new("MerchantId", "MerchantId", PaymentGatewaySettingDataType.String),
        new("ApiKey", "ApiKey", PaymentGatewaySettingDataType.String),
        new("ApiSecret", "ApiSecret", PaymentGatewaySettingDataType.String),
        new("ApiBaseUrl", "ApiBaseUrl", PaymentGatewaySettingDataType.String),
        new("UseSandbox", "UseSandbox", PaymentGatewaySettingDataType.Boolean, "true")
    ];

    public IReadOnlyList<string> GetSupportedProviders()
    {
        return SupportedProviders;
    }

    public string NormalizeProviderName(string providerName)
    {
        // Null, empty and blank names come back unchanged.
        if (string.IsNullOrWhiteSpace(providerName)) return providerName;
        foreach (var p in SupportedProviders)
        {
            if (string.Equals(p, providerName, StringComparison.OrdinalIgnoreCase)) return p;
        }
        // Unknown names are returned as given, not rejected, so callers must check membership
        // themselves.
        return providerName;
    }

    public IReadOnlyList<PaymentGatewaySettingDefinition> GetSettingDefinitions(string providerName)
    {
        var normalized = NormalizeProviderName(providerName);
        // The base list is copied so that adding extras never alters the shared static list.
        // Example: "PAYTR" normalizes to "PayTR" and yields six definitions, with MerchantSalt
        // last; "Sipay" yields seven; an unknown name yields only the base five.
        var definitions = new List<PaymentGatewaySettingDefinition>(BaseDefinitions);

        if (string.Equals(normalized, "PayTR", StringComparison.OrdinalIgnoreCase))
            definitions.Add(new PaymentGatewaySettingDefinition("MerchantSalt", "MerchantSalt", PaymentGatewaySettingDataType.String));

        if (string.Equals(normalized, "iyzipay", StringComparison.OrdinalIgnoreCase))
            definitions.Add(new PaymentGatewaySettingDefinition("CallbackUrl", "CallbackUrl", PaymentGatewaySettingDataType.String));

        if (string.Equals(normalized, "Sipay", StringComparison.OrdinalIgnoreCase))
        {
            definitions.Add(new PaymentGatewaySettingDefinition("AppId", "AppId", PaymentGatewaySettingDataType.String));
            definitions.Add(new PaymentGatewaySettingDefinition("AppSecret", "AppSecret", PaymentGatewaySettingDataType.String));
        }

        if (string.Equals(normalized, "Payten", StringComparison.OrdinalIgnoreCase))
        {
            definitions.Add(new PaymentGatewaySettingDefinition("StoreKey", "StoreKey", PaymentGatewaySettingDataType.String));
        }

        if (string.Equals(normalized, "ParamPOS", StringComparison.OrdinalIgnoreCase))
        {
            definitions.Add(new PaymentGatewaySettingDefinition("Guid", "Guid", PaymentGatewaySettingDataType.String));
        }

        return definitions;
    }
}

namespace Obmerio.PaymentGateway.Models;

/// <summary>
/// Definition of a configuration setting for a payment gateway.
/// </summary>
/// <param name="Key">The unique key for this setting (e.g., "MerchantId").</param>
/// <param name="DisplayName">The human-readable name for this setting (e.g., "Merchant ID").</param>
/// <param name="DataType">The data type of this setting.</param>
/// <param name="DefaultValue">The default value for this setting, if any.</param>
public sealed record PaymentGatewaySettingDefinition(
	string Key,
	string DisplayName,
	PaymentGatewaySettingDataType DataType = PaymentGatewaySettingDataType.String,
	string? DefaultValue = null);

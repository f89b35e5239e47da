/*
 * Enumerations for setting value types and payment states; Unknown is zero, so it is the default
 * value.
 */
namespace Obmerio.PaymentGateway.Models;

public enum PaymentGatewaySettingDataType
{
    String,
    Boolean
}

public enum PaymentStatus
{
    Unknown = 0,
    Pending,
    Authorized,
    Captured,
    Refunded,
    PartiallyRefunded,
    Cancelled,
    Failed
}

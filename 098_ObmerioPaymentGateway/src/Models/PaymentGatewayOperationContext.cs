namespace Obmerio.PaymentGateway.Models;

/// <summary>
/// Context information for a single gateway operation.
/// </summary>
/// <param name="OperationId">Unique identifier for this operation.</param>
public sealed record PaymentGatewayOperationContext(string OperationId);

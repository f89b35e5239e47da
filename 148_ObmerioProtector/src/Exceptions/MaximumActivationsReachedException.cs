namespace Obmerio.Protector.Exceptions;

/// <summary>
///     Represents an exception that is thrown when the maximum number of activations for a license has been reached.
/// </summary>
public class MaximumActivationsReachedException(string message) : LicenseException(message);

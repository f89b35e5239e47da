namespace Obmerio.Protector.Exceptions;

/// <summary>
///     Base exception for license handling errors.
/// </summary>
public class LicenseException(string message) : Exception(message);

using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Communication.EMail;

/// <summary>
/// Dependency-injection helpers for the EMail communication provider.
/// </summary>
public static class ServiceCollectionExtensions
{
	/// <summary>
	/// Registers the EMail communication provider services.
	/// </summary>
	/// <param name="services">Service collection to register into.</param>
	/// <returns>The same service collection for chaining.</returns>
	public static IServiceCollection AddObmerioCommunicationEMail(this IServiceCollection services)
	{
		// Throws before any registration, so a null collection leaves nothing half-registered.
		ArgumentNullException.ThrowIfNull(services);

		// The options type is registered as itself, so one shared instance serves every sender
		// resolved from this container.
		_ = services.AddSingleton<SmtpEmailSenderOptions>();
		_ = services.AddSingleton<ISmtpEmailSender, SmtpEmailSender>();

		return services;
	}
}

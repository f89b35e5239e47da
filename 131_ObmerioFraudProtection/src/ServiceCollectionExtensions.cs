/*
 * Extension method that throws on a null collection and otherwise returns it unchanged, so calls
 * can chain, without adding registrations.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.FraudProtection;

public static class ServiceCollectionExtensions
{
	public static IServiceCollection AddObmerioFraudProtection(
		this IServiceCollection services)
	{
		ArgumentNullException.ThrowIfNull(services);
		return services;
	}
}

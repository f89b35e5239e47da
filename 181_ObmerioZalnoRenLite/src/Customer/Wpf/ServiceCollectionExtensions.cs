/*
 * Registers the customer view models with the service collection, adds the shared customer WPF
 * registrations, and pairs each view model type with its view type as WPF data templates. It
 * returns the same collection so calls can be chained.
 */
using System;
using System.Collections.Generic;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf;
using Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf;

public static class ServiceCollectionExtensions
{
	public static IServiceCollection AddObmerioZalnoRenLiteCustomerWpf(this IServiceCollection services)
	{
		// Transient means each resolve builds a new view model, so separate dialogs and lists
		// never share edit state.
		services.AddTransient<AddOrEditCustomerViewModel>();
		services.AddTransient<AddOrEditCustomerGroupViewModel>();
		services.AddTransient<AddOrEditCustomerTransactionViewModel>();
		services.AddTransient<ListOfCustomerViewModel>();
		services.AddTransient<ListOfCustomerGroupViewModel>();
		services.AddTransient<ListOfCustomerTransactionViewModel>();

		services.AddObmerioZalnoRenLiteCustomerSharedWpf();

		// Each tuple holds the view model type first and its view type second, the order handed to
		// the data template registration.
		var viewsList = new List<Tuple<Type, Type>>
		{
			new Tuple<Type, Type>(typeof(ListOfCustomerViewModel), typeof(ListOfCustomer)),
			new Tuple<Type, Type>(typeof(ListOfCustomerGroupViewModel), typeof(ListOfCustomerGroup)),
			new Tuple<Type, Type>(typeof(ListOfCustomerTransactionViewModel), typeof(ListOfCustomerTransaction)),
			new Tuple<Type, Type>(typeof(AddOrEditCustomerViewModel), typeof(AddOrEditCustomer)),
			new Tuple<Type, Type>(typeof(AddOrEditCustomerGroupViewModel), typeof(AddOrEditCustomerGroup)),
			new Tuple<Type, Type>(typeof(AddOrEditCustomerTransactionViewModel), typeof(AddOrEditCustomerTransaction)),
		};
		// The view model types here match the six registered above.
		DataTemplateHelper.RegisterDataTemplatesInCode(viewsList);

		return services;
	}
}

/*
 * Registers the two TopluSms view models as transient services, and maps each view model type to
 * its view so that WPF can choose the view through data templates. A static flag guards the
 * mapping, so it is registered at most once per process, however many service collections call
 * this.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Communication.TopluSms.Wpf.ViewModels;
using Obmerio.Communication.TopluSms.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
namespace Obmerio.Communication.TopluSms.Wpf
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Set from the helper's return value, so a false result leaves the mappings to be tried
        /// again on the next call.
        /// </summary>
        private static bool templatesRegistered = false;
        
        public static IServiceCollection AddObmerioCommunicationTopluSmsWpf(this IServiceCollection services)
        {
            ArgumentNullException.ThrowIfNull(services);
            services.AddTransient<TopluSmsApiSettingsViewModel>();
            services.AddTransient<TopluSmsApiSenderViewModel>();
            if (!templatesRegistered)
            {
                var mappings = new List<Tuple<Type, Type>>()
                {
                    new Tuple<Type, Type>(typeof(TopluSmsApiSettingsViewModel), typeof(TopluSmsApiSettingsView)),
                    new Tuple<Type, Type>(typeof(TopluSmsApiSenderViewModel), typeof(TopluSmsApiSenderView)),
                };
                
                templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(mappings);
            }
            
            return services;
        }
    }
}

/*
 * Registers the case module's view models with the dependency injection container and ties each
 * one to the WPF view that shows it. Three pairs cover case definitions, transaction groups and
 * transactions, each with a list view model and an add-or-edit view model.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Case.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteCaseWpf(
        this IServiceCollection services)
    {
        // Transient lifetime means each resolve yields a new view model, so no two dialogs or
        // lists share state.
        services.AddTransient<AddOrEditCaseDefinitionViewModel>();
        services.AddTransient<ListOfCaseDefinitionViewModel>();
        
        services.AddTransient<AddOrEditCaseTransactionGroupViewModel>();
        services.AddTransient<ListOfCaseTransactionGroupViewModel>();
        
        services.AddTransient<AddOrEditCaseTransactionViewModel>();
        services.AddTransient<ListOfCaseTransactionViewModel>();

        // Runs once, when this method is called. It pairs every view model type with its view type
        // as (view model, view) tuples.
        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new Tuple<Type, Type>(typeof(ListOfCaseDefinitionViewModel), typeof(ListOfCaseDefinition)),
            new Tuple<Type, Type>(typeof(AddOrEditCaseDefinitionViewModel), typeof(AddOrEditCaseDefinition)),
            
            new Tuple<Type, Type>(typeof(ListOfCaseTransactionGroupViewModel), typeof(ListOfCaseTransactionGroup)),
            new Tuple<Type, Type>(typeof(AddOrEditCaseTransactionGroupViewModel), typeof(AddOrEditCaseTransactionGroup)),
            
            new Tuple<Type, Type>(typeof(ListOfCaseTransactionViewModel), typeof(ListOfCaseTransaction)),
            new Tuple<Type, Type>(typeof(AddOrEditCaseTransactionViewModel), typeof(AddOrEditCaseTransaction))
        ]);
        
        return services;
    }
}

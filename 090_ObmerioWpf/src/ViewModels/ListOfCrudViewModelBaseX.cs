/*
 * Adds nothing to ListOfViewModel: the constructor hands the service to the base, and Dispose only
 * defers to the base implementation.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

namespace Obmerio.Wpf.ViewModels;

public abstract class ListOfCrudViewModelBaseX<TKey, TListModel, TService> : ListOfViewModel<TKey, TListModel, TService> where TListModel : ValidatableDto<TKey>, new() where TService : IBaseAppService
{
	public ListOfCrudViewModelBaseX(TService dataService) : base(dataService)
	{
	}


	public override void Dispose()
	{
		base.Dispose();
	}
}

/*
 * Adds no behavior over ListOfViewModel: the constructor only forwards the data service, and
 * Dispose only calls the base disposal.
 */
using System.Dynamic;

using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

namespace Obmerio.Wpf.ViewModels;

public abstract class ListOfCrudViewModelBase<TKey, TListEntity, TListModel, TService>
    : ListOfViewModel<TKey, TListEntity, TListModel, TService>
    where TListEntity : Entity<TKey>, new()
    where TListModel : ValidatableDto<TKey>, new()
    where TService : IBaseDataService
{
    public ListOfCrudViewModelBase(TService dataService)
        : base(dataService)
    {

    }

    /// <summary>
    /// Adds no cleanup beyond the base.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
    }
}

/*
 * An abstract list view model that adds no behaviour of its own, only requiring the list entity
 * and list model to share the key type and passing the repository to ListOfViewModelR.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;

namespace Obmerio.Wpf.ViewModels.ByRepository
{
  public abstract class ListOfCrudViewModelBaseR<TKey, TListEntity, TListModel, TService> : ListOfViewModelR<TKey, TListEntity, TListModel, TService>
    where TListEntity : Entity<TKey>, new()
    where TListModel : ValidatableDto<TKey>, new()
    where TService : IBaseRepository
  {
    #region Constructor
    /// <summary>
    /// The repository goes straight to the base constructor; nothing is stored here.
    /// </summary>
    public ListOfCrudViewModelBaseR(TService dataService)
       : base(dataService)
    {
    }
    #endregion

    #region IDisposable
    /// <summary>
    /// Releases all resources used by the <see cref="ListOfCrudViewModelBaseR{TKey, TListEntity, TListModel, TService}"/> class.
    /// </summary>
    public override void Dispose()
    {
      // Only the base class's resources are released.
      base.Dispose();
    }
    #endregion
  }
}

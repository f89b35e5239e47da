/*
 * Combines data-action and notification callbacks with the grid layout list; ILayoutManager takes
 * this type when saving or removing layouts.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using System.Linq.Expressions;

namespace Obmerio.Core.ViewModels
{
    public interface IPersistenceCrudViewModel : IHaveDataAction , ICanNotify
    {
        List<ILayoutItem> GridLayouts { get; set; }
    }
}

/*
 * Contract that adds a settable list of grid layout items to ICanNotify's notification method.
 */
using JetBrains.Annotations;
using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.Core.ViewModels
{
    
    [PublicAPI]
    public interface IPersistenceCrudViewModel : ICanNotify
    {
        List<ILayoutItem> GridLayouts { get; set; }
    }
}

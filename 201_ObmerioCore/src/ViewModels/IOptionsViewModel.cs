/*
 * Contract for an options view model that loads its state from read-only property items keyed by
 * string and saves them for a given adjustment id.
 */
using JetBrains.Annotations;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.Core.ViewModels
{

    [PublicAPI]
    public interface IOptionsViewModel
    {
        /// <summary>
        /// The save result wraps a list of property items in a ServiceResponse.
        /// </summary>
        Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId);
        void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties);
        Task InitializeAsync();
    }
}

/*
 * Contract for a file list view model that exposes its DynamicCache and narrows files by group and
 * by an optional referenced row id and table.
 */
using System;
using Obmerio.Core.ViewModels;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;

public interface IListOfFileViewModel : IListOfViewModelBase
{
    DynamicCache DataCache { get; }

    Guid? FileGroupId { get; set; }
    public Guid? ReferenceId { get; set; }
    
    public string? ReferenceTable { get; set; }
}

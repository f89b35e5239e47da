/*
 * Lists stored files in a large 800 by 470 dialog, reading rows through the service's detail list
 * call. It can narrow the rows to one file group, one reference table or one referenced record. A
 * caller sets FileGroupId, ReferenceTable or ReferenceId, and OnEntityFilter turns each value that
 * is set into an equality filter before the base filtering runs. The data cache is exposed only
 * through the IListOfFileViewModel interface.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;

using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;

public class ListOfFileViewModel : ListOfViewModel
  <Guid,
    CreateFileInput, 
    UpdateFileInput, 
    FileDto,
    IFileAppService>, IListOfFileViewModel
{
  /// <summary>
  /// Backing fields for the three optional scopes; a null value, or an empty table name, means that
  /// scope adds no filter.
  /// </summary>
  Guid? fileGroupId;
  string? referenceTable;
  Guid? referenceId;

  
  public Guid? FileGroupId
  {
    get { return fileGroupId; }
    set { fileGroupId = value; }
  }

  public string? ReferenceTable
  {
    get { return referenceTable; }
    set { referenceTable = value; }
  }

  public Guid? ReferenceId
  {
    get { return referenceId; }
    set { referenceId = value; }
  }

  DynamicCache IListOfFileViewModel.DataCache
  {
    get { return DataCache; }
  }
  
  
  public ListOfFileViewModel(IFileAppService dataService) : base(dataService)
  {
    ListTitleResourceKey = "File_ListTitle";
    EditViewName = nameof(EditFile);
    AddViewName = nameof(AddFile);
    DuplicateViewName = nameof(AddFile);


    ListDialogOptions = new DialogOptions
    {
      Size = DialogSize.Large, Height = 470,
      Width = 800
    };

    EntityQuickFilterFields =
    [
        nameof(FileDto.FileName),
        nameof(FileDto.FileDescription),
        nameof(FileDto.MimeType),
        nameof(FileDto.FileExtension)
    ];


    // When TryEnsureSuccess reports failure the method returns null instead of the data.
    ReadDataMethod = async (dataSourceRequest) =>
      (await dataService.GetDetailListAsync(dataSourceRequest)).TryEnsureSuccess(out var data) ? data : null;
  }


  /// <summary>
  /// Each scope that is set adds its own one-filter composite to entityDataSourceRequest.Filters
  /// before the base method runs. With FileGroupId G and ReferenceId R set and no table name, two
  /// entries are added: FileGroupId equals G and ReferenceId equals R.
  /// </summary>
  protected override async Task OnEntityFilter()
  {
    if (FileGroupId != null)
    {
       
      var compositeFilter = new CompositeFilterDescriptor
      {
        LogicalOperator = FilterCompositionLogicalOperator.And,
        FilterDescriptors = new FilterDescriptorCollection()
      };

      FilterDescriptor filter = new("FileGroupId", FilterOperator.IsEqualTo, FileGroupId.Value);

      // MemberType is set so the value is typed as Guid.
      filter.MemberType = typeof(Guid);
      compositeFilter.FilterDescriptors.Add(filter);


       
      entityDataSourceRequest.Filters.Add(compositeFilter);

    }
    // An empty string is treated like null, so only a non-empty table name adds a filter.
    if (!string.IsNullOrEmpty(this.ReferenceTable))
    {
       
      var compositeFilter = new CompositeFilterDescriptor
      {
        LogicalOperator = FilterCompositionLogicalOperator.And,
        FilterDescriptors = new FilterDescriptorCollection()
      };

      var filterDescriptor = new FilterDescriptor("ReferenceTable", FilterOperator.IsEqualTo, this.ReferenceTable);
      filterDescriptor.MemberType = typeof(string);
      compositeFilter.FilterDescriptors.Add(filterDescriptor);


      

      entityDataSourceRequest.Filters.Add(compositeFilter);

    }
    if (this.ReferenceId != null)
    {
       
      var compositeFilter = new CompositeFilterDescriptor
      {
        LogicalOperator = FilterCompositionLogicalOperator.And,
        FilterDescriptors = new FilterDescriptorCollection()
      };


      var filter = new FilterDescriptor("ReferenceId", FilterOperator.IsEqualTo, this.ReferenceId);

      filter.MemberType = typeof(Guid);
      compositeFilter.FilterDescriptors.Add(filter);


      

      entityDataSourceRequest.Filters.Add(compositeFilter);

    }
    await base.OnEntityFilter();
  }
}

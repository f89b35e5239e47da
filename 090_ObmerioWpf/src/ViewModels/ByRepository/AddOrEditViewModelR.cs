using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Obmerio.Wpf.ViewModels.ByRepository
{
  /// <summary>
  /// Base ViewModel untuk halaman Tambah/Ubah yang terhubung dengan IRepository.
  /// Menggunakan ValidatableDto untuk validasi otomatis.
  /// </summary>
  public abstract class AddOrEditViewModelR<TEntity, TKey, TModel, TService> : AddOrEditViewModelBase, IAddOrEditViewModelR
     where TEntity : Entity<TKey>, new()
     where TModel : ValidatableDto<TKey>, new()
     where TService : IRepository<TEntity, TKey>
  {
    #region Fields

    protected TService dataService;
    private bool showSaveAndExitButton = true;
    private bool showSaveButton = false;
    #endregion

    #region Events

    public event EntityEventHandler SaveCompleted;
    public event MessageEventHandler SaveFailed;
    public bool ShowSaveAndExitButton
    {
      get => showSaveAndExitButton;
      set => SetProperty(ref showSaveAndExitButton, value);
    }
    public bool ShowSaveButton
    {
      get => showSaveButton;
      set => SetProperty(ref showSaveButton, value);
    }
    #endregion

    #region Properties

    /// <summary>
    /// Model dengan validasi otomatis.
    /// </summary>
    public TModel Model { get; set; } = new();

    #endregion

    #region Constructor

    public AddOrEditViewModelR(TService dataService)
    {
      this.dataService = dataService;
    }
    #endregion

    #region Virtual Methods
    public Task InitializeModelAsync()
    {
      return Model.InitializeAsync();
    }
    /// <summary>
    /// Method untuk menginvalidasi semua model properties
    /// </summary>
    public virtual async Task InvalidateModel()
    {
      Model.Invalidate();
      await Task.CompletedTask;
    }
    /// <summary>
    /// Dipanggil saat form dibuka untuk mode Edit. Memuat data berdasarkan id dan mengisi Model.
    /// </summary>
    /// <param name="id">Identifier record yang akan diedit.</param>
    public virtual async Task OnGet(object id)
    {
      IsLoading = true;
      // The id must be a boxed TKey of exactly that type, or this unboxing cast throws
      // InvalidCastException.
      var response = await dataService.GetByIdAsync((TKey)id);
      // A failed load and a missing record are treated alike: the form stops loading and closes,
      // as there is nothing to edit.
      if (response.TryEnsureSuccess(out var entity))
      {
        if (entity != null)
        {
          entity.EntityToModel(Model);
          await OnAfterSetModel(entity);
          // Validation runs last so it sees both the loaded values and any changes made in
          // OnAfterSetModel.
          await InvalidateModel();
          IsLoading = false;
        }
        else
        {
          // IsLoading is cleared before closing so the closing view is not left in a busy state.
          IsLoading = false;
          ClosingCommand.Execute(null);
        }
      }
      else
      {
        IsLoading = false;
        ClosingCommand.Execute(null);
      }
    }
    /// <summary>
    /// Mengubah properti Model menjadi ExpandoObject berdasarkan refleksi.
    /// </summary>
    /// <returns>ExpandoObject yang berisi data Model saat ini.</returns>
    public ExpandoObject GetModelAsExpando()
    {
      var expando = new ExpandoObject();
      var dict = expando as IDictionary<string, object>;

      var type = typeof(TModel);
      var properties = type.GetProperties();

      foreach (var prop in properties)
      {
        // Abaikan properti yang memiliki parameter (indexer)
        if (prop.GetIndexParameters().Length > 0)
          continue;

        var value = prop.GetValue(Model);
        dict[prop.Name] = value;
      }

      return expando;
    }
    /// <summary>
    /// Metode ini dipanggil ketika VM dibuat oleh VMmanager.
    /// </summary>
    public virtual async void OnCreateViewModel() { }

    /// <summary>
    /// Metode ini dipanggil setelah entity di tetapkan.
    /// </summary>
    public virtual async Task OnAfterSetModel(TEntity entity) { }

    /// <summary>
    /// Metode virtual opsional yang dipanggil sebelum data disimpan ke database.
    /// </summary>
    protected virtual Task OnBeforeSave(TEntity entity) => Task.CompletedTask;

    /// <summary>
    /// Metode yang akan dipanggil setelah data berhasil di simpan.
    /// </summary>
    protected virtual Task OnAfterSave(TEntity entity) => Task.CompletedTask;

    /// <summary>
    /// Executes command to save model when saving process is started.
    /// </summary>
    /// <param name="parameter">Specific parameter to execute saving process.</param>
    public override async Task OnSave(string parameter)
    {
      IsLoading = true;
      try
      {
        // di tambahkan untuk handle lempar objek ke model
        var entity = Model.ModelToEntity(new TEntity());
        await OnBeforeSave(entity);

        ServiceResponse<TEntity> response;

        // An Id equal to the key's default marks a record not yet stored, so it is added; any other Id is sent as an
        // update of that key.
        if (EqualityComparer<TKey>.Default.Equals(Model.Id, default!))
        {
          response = await dataService.AddAsync(entity);
        }
        else
        {
          response = await dataService.UpdateAsync(Model.Id, entity);
        }

        if (response.TryEnsureSuccess(out var outEntity))
        {

          // Keeping the returned Id makes a later save of the same form an update instead of a
          // second add.
          Model.Id = outEntity.Id;
          // Clearing the dirty flag stops OnClose from asking about unsaved changes after a
          // successful save.
          Model.SetIsDirty(false);

          await OnAfterSave(outEntity);

          OnSaveCompleted(outEntity, parameter);
        }
        IsLoading = false;
      }
      catch (Exception ex)
      {
        // A thrown exception is reported rather than rethrown; a failed response without an
        // exception reports nothing here.
        OnSaveFailed(ex);
      }

      IsLoading = false;
    }
    /// <summary>
    /// Saving is allowed only while the Model passes validation.
    /// </summary>
    public override bool CanSave(string parameter) => Model.IsValid;
    protected void OnSaveFailed(string message)
    {
      if (SaveFailed != null)
        SaveFailed(this, new MessageEventArgs(MessageTypes.Error, message, null));
      else
        OnNotify(message, MessageTypes.Error);
    }
    protected void OnSaveFailed(Exception exception)
    {
      // Subscribers to SaveFailed take over reporting; the built-in notification appears only when
      // there are none.
      if (SaveFailed != null)
        SaveFailed(this, new MessageEventArgs(exception));
      else
        OnNotify(exception.Message ?? L["SaveFailedMessage"], MessageTypes.Error);
    }
    protected virtual void OnSaveCompleted(TEntity entity, string parameter)
    {
      // The parameter "x" means save and close; setting isClosing lets OnClose return at once
      // without a confirmation.
      isClosing = parameter == "x";
      SaveCompleted?.Invoke(this, new EntityEventArgs(entity, isClosing));
    }
    #endregion

    #region Methods

    public void SetModelIsDirty(bool isDirty = false) => Model.SetIsDirty(isDirty);
    public void SetModelIsDirtyActive(bool isDirtyActive = false) => Model.SetIsDirtyActive(isDirtyActive);

    public override void Dispose()
    {
      // Dropping subscribers keeps them from being held by this ViewModel after disposal.
      SaveCompleted = null;
      SaveFailed = null;
      base.Dispose();
    }

    public void SetModelIdDefault() => Model.Id = default;

    /// <summary>
    /// Mengatur properti pada Model secara dinamis berdasarkan ExpandoObject.
    /// Note ExpandoObject harus memiliki properti dengan nama yang sesuai dengan properti pada Model.
    /// Note Untuk Clone Model.
    /// </summary>
    public void SetModelParamaters(ExpandoObject parameters)
    {
      var dict = parameters as IDictionary<string, object>;

      var type = typeof(TModel);
      var properties = type.GetProperties();

      foreach (var key in dict.Keys)
      {
        var value = dict[key];
        // Keys with no matching public property, or a read-only one, are skipped; a value of the
        // wrong type makes SetValue throw.
        var prop = type.GetProperty(key);
        if (prop != null && prop.CanWrite)
        {
          prop.SetValue(Model, value);
        }
      }

    }

    /// <summary>
    /// Mengatur properti pada ViewModel secara dinamis berdasarkan ExpandoObject.
    /// Note ExpandoObject harus memiliki properti dengan nama yang sesuai dengan properti pada ViewModel.
    /// Sehingga bisa mengatur property dan method yang di override
    /// </summary>
    public void SetViewModelParameters(ExpandoObject parameters)
    {
      var dict = parameters as IDictionary<string, object>;

      // The runtime type is used, so properties declared by derived ViewModels can be set too.
      var type = this.GetType();
      var properties = type.GetProperties();

      foreach (var key in dict.Keys)
      {
        var value = dict[key];
        var prop = type.GetProperty(key);
        if (prop != null && prop.CanWrite)
        {
          prop.SetValue(this, value);
        }
      }
    }


    #endregion

    #region Method Overrides

    public override async Task OnClose()
    {
      // The isClosing guard stops a second close request from opening another confirmation while
      // one is pending or after save-and-close.
      isCloseCanceled = false;
      if (isClosing)
        return;
      isClosing = true;
      if (Model.IsDirty)
      {
        messageService.Confirm(L["UnsavedMessage"], OnConfirmDialogClosed, true);
      }
      else
        this.OnClosed(EventArgs.Empty);
    }

    #endregion

    /// <summary>
    /// This sets the ViewModel's own dirty flag through the base class, not the Model's.
    /// </summary>
    void IAddOrEditViewModelR.SetIsDirty(bool isDirty = false) => base.SetIsDirty(isDirty);
    event System.ComponentModel.CancelEventHandler IAddOrEditViewModelR.Closing
    {
      add { this.Closing += value; }
      remove { this.Closing -= value; }
    }
  }
}

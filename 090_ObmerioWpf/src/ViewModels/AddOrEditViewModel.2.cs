using System.ComponentModel;
using System.Dynamic;
using System.Reflection;

using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.Core.ViewModels;

namespace Obmerio.Wpf.ViewModels;

/// <summary>
/// Form view model that loads one entity into a validatable model, saves it through the data
/// service as an add or an update, and asks before closing with unsaved changes.
/// </summary>
public abstract class AddOrEditViewModel<TEntity, TKey, TModel, TService>
    : AddOrEditViewModelBase, IAddOrEditViewModelR
    where TEntity : Entity<TKey>, new()
    where TModel : ValidatableDto<TKey>, new()
    where TService : IDataService<TEntity, TKey>
{
    #region Fields
    protected TService dataService;
    #endregion

    #region Events
    /// <summary>
    /// Occurs when the entity has been successfully saved.
    /// </summary>
    public event EntityEventHandler? SaveCompleted;

    /// <summary>
    /// Occurs when the save operation fails due to an unexpected exception or error.
    /// </summary>
    public event MessageEventHandler? SaveFailed;
    #endregion

    #region Properties
    /// <summary>
    /// Gets or sets the model object used for managing data in the application.
    /// </summary>
    public TModel Model { get; set; } = new();

    /// <summary>
    /// Determines whether the Save and Exit button should be displayed in the user interface.
    /// </summary>
    public bool ShowSaveAndExitButton
    {
        get => showSaveAndExitButton;
        set => SetProperty(ref showSaveAndExitButton, value);
    }
    private bool showSaveAndExitButton = true;

    /// <summary>
    /// Determines whether the Save button should be displayed in the user interface.
    /// </summary>
    public bool ShowSaveButton
    {
        get => showSaveButton;
        set => SetProperty(ref showSaveButton, value);
    }
    private bool showSaveButton = false;
    #endregion

    #region Constructors
    public AddOrEditViewModel(TService dataService)
    {
        this.dataService = dataService;
    }
    #endregion

    #region Methods
    public Task InitializeModelAsync() => Model.InitializeAsync();

    /// <summary>
    /// The first call starts closing and may show a confirmation; a second call while already
    /// closing only clears the cancel flag and returns without asking again.
    /// </summary>
    public override async Task OnClose()
    {
        if (isClosing)
        {
            isCloseCanceled = false;
            return;
        }

        isClosing = true;

        // A dirty model defers the close to the dialog callback, so closing only proceeds once the
        // user answers.
        if (Model.IsDirty)
        {
            messageService.Confirm(
                this.L["UnsavedMessage"],
                OnConfirmDialogClosed,
                true
            );
        }
        else
        {
            OnClosed(EventArgs.Empty);
        }
    }

    public void SetModelIsDirty(bool isDirty = false)
    {
        Model.SetIsDirty(isDirty);
    }

    public void SetModelIsDirtyActive(bool isDirtyActive = false)
    {
        Model.SetIsDirtyActive(isDirtyActive);
    }

    public void SetModelIdDefault()
    {
        // Setting the key back to default makes the next save take the add path, since OnSave adds
        // when the key equals 0.
        Model.Id = default!;
    }

    /// <summary>
    /// Keys that match no public property of the model are skipped silently; a value whose type
    /// does not fit the property makes SetValue throw.
    /// </summary>
    public void SetModelParamaters(ExpandoObject parameters)
    {
        var values = (IDictionary<string, object>)parameters;
        var type = typeof(TModel);
        var properties = type.GetProperties();

        foreach (var name in values.Keys)
        {
            var value = values[name];
            var property = type.GetProperty(name);

            if (property is not null)
            {
                property.SetValue(Model, value);
            }
        }
    }

    /// <summary>
    /// Same matching as SetModelParamaters but against the runtime type, so properties declared on
    /// derived view models can also be set.
    /// </summary>
    public void SetViewModelParameters(ExpandoObject parameters)
    {
        var values = (IDictionary<string, object>)parameters;
        var type = GetType();
        var properties = type.GetProperties();

        foreach (var name in values.Keys)
        {
            var value = values[name];
            var property = type.GetProperty(name);

            if (property is not null)
            {
                property.SetValue(this, value);
            }
        }
    }

    /// <summary>
    /// Invalidates the current model on a background thread.
    /// </summary>
    public virtual async Task InvalidateModel()
    {
        await Task.Run(() =>
        {
            Model.Invalidate();
        });
    }

    /// <summary>
    /// Performs initialization logic when setting the view model based on an existing entity.
    /// </summary>
    /// <param name="id">An unique identifier of the entity to retrieve.</param>
    public virtual async Task OnGet(object id)
    {
        IsLoading = true;

        // The id is unboxed straight to TKey, so the caller must pass the exact key type or the
        // cast throws.
        var response = await dataService.GetByIdAsync((TKey)id);

        if (response.TryEnsureSuccess(out TEntity? entity) && entity is not null)
        {
            entity.EntityToModel<TModel, TEntity>(Model);

            // The hook runs after the entity is copied into the model and before validation, so
            // values it sets are included when the model is invalidated.
            await OnAfterSetModel(entity);
            await InvalidateModel();

            IsLoading = false;
        }
        else
        {
            IsLoading = false;
            // A failed or empty lookup closes the view instead of leaving an empty form open.
            ClosingCommand.Execute(null);
        }
    }

    /// <summary>
    /// Creates a new expando object that contains the properties and values of the Model.
    /// </summary>
    /// <returns>
    /// An <see cref="ExpandoObject"/> containing the properties and their values from the Model instance.
    /// </returns>
    public ExpandoObject GetModelAsExpando()
    {
        var expando = new ExpandoObject();
        var dictionary = (IDictionary<string, object?>)expando;
        var type = typeof(TModel);
        var properties = type.GetProperties();

        foreach (var property in properties)
        {
            // Indexers need arguments to read, so they are left out of the expando.
            if (property.GetIndexParameters().Any())
            {
                continue;
            }

            dictionary[property.Name] = property.GetValue(Model);
        }

        return expando;
    }

    /// <summary>
    /// Initializes any dependencies that requires to be initialized when created.
    /// </summary>
    public async virtual void OnCreateViewModel()
    {

    }

    public virtual async Task OnAfterSetModel(TEntity entity)
    {

    }

    /// <summary>
    /// Called before saving the entity. Override to perform actions prior to save.
    /// </summary>
    protected virtual Task OnBeforeSave(TEntity entity)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Called after the entity has been saved. Override to perform actions after save.
    /// </summary>
    protected virtual Task OnAfterSave(TEntity entity)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Saves the current data or state.
    /// </summary>
    /// <param name="parameter">
    /// Determines whether to close the view model after saving. A value of "x" indicates to close; otherwise,
    /// the view model remains open.
    /// </param>
    public override async Task OnSave(string parameter)
    {
        IsLoading = true;

        try
        {
            // Convert Model to Entity
            var entity = Model.ModelToEntity<TModel, TEntity>(new());

            // Pre-save hook
            await OnBeforeSave(entity);

            ServiceResponse<TEntity>? response;

            // Determine add or update to database
            if (EqualityComparer<TKey>.Default.Equals(Model.Id, default!))
            {
                response = await dataService.AddAsync(entity);
            }
            else
            {
                response = await dataService.UpdateAsync(Model.Id, entity);
            }

            if (response.TryEnsureSuccess(out TEntity? savedItem) && savedItem is not null)
            {
                // The saved key is copied back so that a later save of the same form updates
                // rather than adds again, and the form is then marked clean.
                Model.Id = savedItem.Id;
                Model.SetIsDirty(false);

                // Post-save hook
                await OnAfterSave(savedItem);

                OnSaveCompleted(savedItem, parameter);
            }
            else
            {
                // An unsuccessful response raises neither SaveCompleted nor SaveFailed; only an
                // exception reaches OnSaveFailed.
                IsLoading = false;
                return;
            }
        }
        catch (Exception e)
        {
            OnSaveFailed(e);
        }

        IsLoading = false;
    }

    public override bool CanSave(string parameter)
    {
        // Save is enabled only while the model passes validation.
        return Model.IsValid;
    }

    protected void OnSaveFailed(string message)
    {
        if (SaveFailed is not null)
            SaveFailed.Invoke(this, new(MessageTypes.Error, message));
        else
            OnNotify(message, MessageTypes.Error);

    }

    protected void OnSaveFailed(Exception exception)
    {
        // Listeners on SaveFailed replace the default notification, so the error is shown only
        // when nobody is subscribed.
        if (SaveFailed is not null)
            SaveFailed.Invoke(this, new(exception));
        else
            OnNotify(exception.Message ?? L["SaveFailedMessage"], MessageTypes.Error);
    }

    protected virtual void OnSaveCompleted(TEntity entity, string parameter)
    {
        // A parameter of exactly "x" marks the view model as closing, so the next OnClose skips
        // the unsaved-changes prompt; any other value keeps it open.
        isClosing = parameter == "x";

        SaveCompleted?.Invoke(this, new(entity, isClosing));
    }

    public override void Dispose()
    {
        // Dropping the subscribers lets handlers that still point at this view model be released
        // after disposal.
        SaveCompleted = null;
        SaveFailed = null;

        base.Dispose();
    }

    void IAddOrEditViewModelR.SetIsDirty(bool isDirty) => base.SetIsDirty(isDirty);
    event CancelEventHandler? IAddOrEditViewModelR.Closing
    {
        add => Closing += value;
        remove => Closing -= value;
    }
    #endregion
}

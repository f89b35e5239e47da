/*
 * Base view model for an add form: it holds a fresh create DTO as Model, can prefill it from the
 * service by id, and saves it through the service's AddAsync. OnGet fetches the record and maps it
 * onto Model. It then calls the OnAfterSetModel hook and revalidates. If the fetch fails, it
 * closes the view instead. OnSave runs OnBeforeSave, AddAsync and OnAfterSave in that order, then
 * raises SaveCompleted; a thrown exception goes to SaveFailed. OnClose asks for confirmation only
 * while Model is dirty. ExpandoObject helpers copy public properties out of Model and write named
 * values back into Model or this view model.
 */
using System.ComponentModel;
using System.Dynamic;
using System.Reflection;
using Obmerio.Core.Common;
using Obmerio.Core.Data; 
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.Core.ViewModels;

namespace Obmerio.Wpf.ViewModels;

public abstract class AddViewModel<TKey, TCreateDto, TUpdateDto, TListDto, TService> : AddOrEditViewModelBase, IAddOrEditViewModel
       where TCreateDto : ValidatableDto<TKey>, new()
       where TUpdateDto : ValidatableDto<TKey>, new()
       where TListDto : ValidatableDto<TKey>, new()
       where TService : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
{
    /// <summary>
    /// Starts as a new instance, so every method here can use Model without a null check.
    /// </summary>
    public TCreateDto Model { get; set; } = new();
    protected TService appService;

    public event ModelEventHandler SaveCompleted;
    public event MessageEventHandler SaveFailed;

    private bool showSaveAndExitButton = true;
    public bool ShowSaveAndExitButton
    {
        get { return showSaveAndExitButton; }
        set { SetProperty(ref showSaveAndExitButton, value); }
    }

    private bool showSaveButton = false;
    public bool ShowSaveButton
    {
        get { return showSaveButton; }
        set { SetProperty(ref showSaveButton, value); }
    }

    public AddViewModel(TService appService)
    {
        this.appService = appService;
    }

    public Task InitializeModelAsync()
    {
        return Model.InitializeAsync();
    }

    public override async Task OnClose()
    {
        // While isClosing stays set, later calls skip both the confirmation and OnClosed.
        isCloseCanceled = false;

        if (!isClosing)
        {
            isClosing = true;

            if (Model.IsDirty)
            {
                // With unsaved changes, closing is left to OnConfirmDialogClosed instead of
                // happening here.
                messageService.Confirm(L["UnsavedMessage"], OnConfirmDialogClosed, true);
            }
            else
            {
                OnClosed(EventArgs.Empty);
            }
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

    public virtual async Task InvalidateModel()
    {
        Model.Invalidate();
        await Task.CompletedTask;
    }

    public virtual async Task OnGet(object id)
    {
        IsLoading = true;
        
        // The unboxing cast throws InvalidCastException if id is boxed as a different type than
        // TKey.
        var result = await appService.GetByIdAsync((TKey)id);

        if (result.TryEnsureSuccess(out var model))
        {
            if (model is not null)
            {
                // Model is passed in as the target of the mapping, and the result goes to the hook
                // before InvalidateModel runs.
                await OnAfterSetModel(model.ToModel<TListDto, TCreateDto>(Model));
                await InvalidateModel();
                IsLoading = false;
            }
            else
            {
                IsLoading = false;
                // A missing record closes the view the same way a failed call does, so no empty
                // form is left open.
                ClosingCommand.Execute(null);
            }
        }
        else
        {
            IsLoading = false;
            ClosingCommand.Execute(null);
        }
    }

    public void SetModelIdDefault()
    {
        Model.Id = default;
    }

    public ExpandoObject GetModelAsExpando()
    {
        ExpandoObject eo = new ExpandoObject();
        IDictionary<string, object> eoColl = (IDictionary<string, object>)eo;

        var type = typeof(TCreateDto);
        var properties = type.GetProperties();

        foreach (var pi in properties)
        {
            // Indexers are skipped because GetValue without index arguments would throw for them.
            if (pi.GetIndexParameters().Length > 0)
            {
                continue;
            }

            eoColl[pi.Name] = pi.GetValue(Model);
        }

        return eo;
    }

    public void SetModelParamaters(ExpandoObject parameters)
    {
        IDictionary<string, object> parametersMap = parameters;
        Type type = typeof(TCreateDto);
        PropertyInfo[] properties = type.GetProperties();

        foreach (var key in parametersMap.Keys)
        {
            object value = parametersMap[key];
            var modelPropertyInfo = type.GetProperty(key);

            // Keys with no matching property, or that name a read-only property, are ignored
            // without error.
            if (modelPropertyInfo != null && modelPropertyInfo.CanWrite)
            {
                modelPropertyInfo.SetValue(Model, value);
            }
        }
    }

    public void SetViewModelParameters(ExpandoObject parameters)
    {
        IDictionary<string, object> parametersMap = parameters;
        // GetType() gives the runtime derived type, so properties declared by subclasses can be
        // set too.
        Type type = GetType();
        PropertyInfo[] properties = type.GetProperties();

        foreach (var key in parametersMap.Keys)
        {
            object value = parametersMap[key];
            var modelPropertyInfo = type.GetProperty(key);

            if (modelPropertyInfo != null && modelPropertyInfo.CanWrite)
            {
                modelPropertyInfo.SetValue(this, value);
            }
        }
    }

    public virtual async void OnCreateViewModel()
    { }

    public virtual async Task OnAfterSetModel(TCreateDto model)
    { }

    protected virtual Task OnBeforeSave(TCreateDto model)
    {
        return Task.CompletedTask;
    }

    protected virtual Task OnAfterSave(TCreateDto model)
    {
        return Task.CompletedTask;
    }

    public override async Task OnSave(string parameter)
    {
        try
        {
            IsLoading = true;

            await OnBeforeSave(Model);
            var result = await appService.AddAsync(Model, true);

            if (result.TryEnsureSuccess(out var model))
            {
                // Takes the Id from the saved result and clears the dirty flag, so a later close
                // does not prompt about unsaved changes.
                Model.Id = model.Id;
                Model.SetIsDirty(false);

                await OnAfterSave(model);

                OnSaveCompleted(model, parameter);
            }
            else
            {
                IsLoading = false;
            }
        }
        catch (Exception exception)
        {
            // Exceptions from the hooks or from the service call end up here.
            OnSaveFailed(exception);
        }

        // Clears IsLoading on every path, including after an exception.
        IsLoading = false;
    }

    public override bool CanSave(string parameter)
    {
        // The save command is enabled only while Model passes validation.
        return Model.IsValid;
    }

    protected void OnSaveFailed(string message)
    {
        // A SaveFailed subscriber takes precedence; without one, the message is shown through
        // OnNotify.
        if (SaveFailed is not null)
        {
            var ea = new MessageEventArgs(MessageTypes.Information, message);

            SaveFailed(this, ea);
        }
        else
        {
            OnNotify(message, MessageTypes.Information);
        }
    }

    protected void OnSaveFailed(Exception exception)
    {
        if (SaveFailed is not null)
        {
            var ea = new MessageEventArgs(exception);

            SaveFailed(this, ea);
        }
        else
        {
            // Uses the localized fallback text when the exception carries no message.
            OnNotify(exception.Message ?? L["SaveFailedMessage"], MessageTypes.Information);
        }
    }

    protected virtual void OnSaveCompleted(IDto model, string parameter)
    {
        // A parameter of "x" sets isClosing to true, which subscribers receive through
        // ModelEventArgs; any other value, such as null, sets it to false.
        isClosing = parameter == "x";
        SaveCompleted?.Invoke(this, new ModelEventArgs(model, isClosing));
    }

    public override void Dispose()
    {
        // Drops subscriber references before base disposal.
        SaveCompleted = null;
        SaveFailed = null;

        base.Dispose();
    }

    /// <summary>
    /// Forwards to the base SetIsDirty, not to the Model's flag that SetModelIsDirty changes.
    /// </summary>
    void IAddOrEditViewModel.SetIsDirty(bool isDirty = false) => base.SetIsDirty(isDirty);
    event CancelEventHandler IAddOrEditViewModel.Closing
    {
        add => Closing += value;
        remove => Closing -= value;
    }
}

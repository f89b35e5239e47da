/*
 * Edits an existing record: OnGet loads it by key through the app service, maps it onto Model and
 * invalidates it, closing the view if loading fails. OnSave runs the OnBeforeUpdate hook, calls
 * UpdateAsync, copies back the Id, clears the dirty flag, runs OnAfterUpdate and raises
 * SaveCompleted, while exceptions go to SaveFailed or a notification. Reflection helpers copy
 * properties to and from ExpandoObjects.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using System.Dynamic;
using System.Reflection;
using Obmerio.Core.Extensions;
using DevExpress.Mvvm;

namespace Obmerio.Wpf.ViewModels;

public abstract class EditViewModel<TKey, TCreateDto, TUpdateDto, TListDto, TService> :
	AddOrEditViewModelBase,
	IAddOrEditViewModel
where TCreateDto : ValidatableDto<TKey>, new()
where TUpdateDto : ValidatableDto<TKey>, new()
where TListDto : ValidatableDto<TKey>, new()
where TService : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
{
	#region Attributes

	protected TService appService;
	public event ModelEventHandler? SaveCompleted;
	public event MessageEventHandler? SaveFailed;

	private bool showSaveAndExitButton = true;

	private bool showSaveButton = false;

	#endregion Attributes

	#region Properties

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

	public TUpdateDto Model { get; set; } = new TUpdateDto();
	#endregion Properties

	public EditViewModel(TService appService)
	{
		this.appService = appService;
	}

	public virtual void OnCreateViewModel()
	{
	}

	public Task InitializeModelAsync()
		=> Model.InitializeAsync();

	public override async Task OnClose()
	{
		// While isClosing is set, repeated close requests return at once, so the unsaved-changes
		// prompt is not stacked.
		isCloseCanceled = false;
		if (isClosing)
			return;

		isClosing = true;
		// A dirty model needs confirmation, which is handled through OnConfirmDialogClosed, while
		// a clean one closes immediately.
		if (Model.IsDirty)
			messageService.Confirm(L["UnsavedMessage"], OnConfirmDialogClosed, true);
		else
			OnClosed(EventArgs.Empty);
	}

	protected virtual async Task OnBeforeUpdate(TUpdateDto model)
	{
	}

	/// <summary>
	/// 保存后操作
	/// </summary>
	protected virtual async Task OnAfterUpdate(TUpdateDto model)
	{
	}

	public virtual async Task OnAfterSetModel(TUpdateDto model)
	{
	}

	public virtual async Task InvalidateModel()
	{
		Model.Invalidate();
		await Task.CompletedTask;
	}

	public void SetModelIsDirty(bool isDirty = false)
		=> Model.SetIsDirty(isDirty);

	public void SetModelIsDirtyActive(bool isDirtyActive = false)
		=> Model.SetIsDirtyActive(isDirtyActive);

	public void SetModelIdDefault()
		=> Model.Id = default!;

	/// <summary>
	/// Copies each public non-indexed Model property into the expando by name; indexers are skipped
	/// because GetValue without index arguments would throw.
	/// </summary>
	public ExpandoObject GetModelAsExpando()
	{
		var expObj = new ExpandoObject();
		var expandoDic = (IDictionary<string, object?>)expObj;
		var type = typeof(TUpdateDto);
		PropertyInfo[] source =
			[.. type.GetProperties()];
		new List<PropertyInfo>(source).ForEach(property =>
		{
			if (property.GetIndexParameters().Length != 0)
				return;
			expandoDic[property.Name] = property.GetValue(Model);
		});
		return expObj;
	}

	/// <summary>
	/// Sets each entry on the Model property of the same name; unknown or read-only names are
	/// ignored, but a value of the wrong type makes SetValue throw.
	/// </summary>
	public void SetModelParamaters(ExpandoObject parameters)
	{
		var propertyValues = (IDictionary<string, object?>)parameters;
		Type type = typeof(TUpdateDto);
		PropertyInfo[] source = [.. type.GetProperties()];
		foreach (string key in propertyValues.Keys)
		{
			var obj = ((IDictionary<string, object?>)parameters)[key];
			PropertyInfo? property = type.GetProperty(key);
			if (property?.CanWrite == true)
				property.SetValue(Model, obj);
		}
	}

	public void SetViewModelParameters(ExpandoObject parameters)
	{
		var propertyValues = (IDictionary<string, object?>)parameters;
		Type type = this.GetType();
		PropertyInfo[] source = [.. type.GetProperties()];
		foreach (string key in propertyValues.Keys)
		{
			var obj = ((IDictionary<string, object?>)parameters)[key];
			PropertyInfo? property = type.GetProperty(key);
			if (property?.CanWrite == true)
				property.SetValue(this, obj);
		}
	}

	/// <summary>
	/// The id is unboxed to TKey, so its type must match exactly: a boxed int for a long key
	/// throws.
	/// </summary>
	public virtual async Task OnGet(object id)
	{
		IsLoading = true;

		var response = await appService.GetByIdAsync((TKey)id);
		// A failed response or a missing record clears the busy flag and closes the view.
		if (!response.TryEnsureSuccess(out var model))
		{
			IsLoading = false;
			ClosingCommand.Execute(null);
			return;
		}

		if (model is null)
		{
			IsLoading = false;
			ClosingCommand.Execute(null);
			return;
		}

		await OnAfterSetModel(model.ToModel(Model));
		await InvalidateModel();

		IsLoading = false;
	}

	public override async Task OnSave(string parameter)
	{
		IsLoading = true;

		try
		{
			await OnBeforeUpdate(Model);
			var serviceResponse = await appService.UpdateAsync(Model.Id, Model, true);
			// A failed response raises no event and leaves Model dirty.
			if (!serviceResponse.TryEnsureSuccess(out var updateModel))
			{
				IsLoading = false;
				return;
			}

			// Clearing the dirty flag here keeps a later OnClose from prompting about changes
			// already saved.
			Model.Id = updateModel.Id;
			Model.SetIsDirty(false);
			await OnAfterUpdate(updateModel);

			OnSaveCompleted(updateModel, parameter);
		}
		catch (Exception ex)
		{
			OnSaveFailed(ex);
		}

		// This is reached after success or a caught exception, so the busy flag is cleared either
		// way.
		IsLoading = false;
	}

	public override bool CanSave(string parameter)
		=> Model.IsValid;

	protected void OnSaveFailed(string message)
	{
		if (SaveFailed is not null)
			SaveFailed(this, new(MessageTypes.Error, message));
		else
			OnNotify(message, MessageTypes.Error);
	}

	/// <summary>
	/// SaveFailed subscribers replace the default notification, which shows the exception message,
	/// or the localized SaveFailedMessage if that message is null.
	/// </summary>
	protected void OnSaveFailed(Exception exception)
	{
		if (SaveFailed is not null)
			SaveFailed(this, new(exception));
		else
			OnNotify(exception.Message ?? L["SaveFailedMessage"], MessageTypes.Error);
	}

	protected virtual void OnSaveCompleted(IDto model, string parameter)
	{
		// The parameter "x" means save-and-exit: isClosing goes into the event args so handlers
		// know to close, and any other value clears it.
		isClosing = parameter == "x";
		SaveCompleted?.Invoke(this, new ModelEventArgs(model, isClosing));
	}

	public override void Dispose()
	{
		// Dropping the handlers before base disposal releases the references these events hold to
		// subscribers.
		SaveCompleted = null;
		SaveFailed = null;

		base.Dispose();
	}
}

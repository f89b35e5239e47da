/*
 * Base view model for a screen that creates or edits one record through an application service.
 * OnGet loads a record into the create-shaped Model, and OnSave sends Model as an add or an update
 * depending on whether its Id still holds the key's default. Virtual hooks run before and after
 * each service call, and the results reach listeners through the SaveCompleted and SaveFailed
 * events. Reflection helpers let callers read Model, or set Model and view-model properties, by
 * name through an ExpandoObject.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;
using System.Threading.Tasks;

namespace Obmerio.Wpf.ViewModels
{
	public abstract class AddOrEditViewModel<TKey, TCreateDto, TUpdateDto, TListDto, TService> : AddOrEditViewModelBase,
		IAddOrEditViewModel
		where TCreateDto : ValidatableDto<TKey>, new()
		where TUpdateDto : ValidatableDto<TKey>, new()
		where TListDto : ValidatableDto<TKey>, new()
		where TService : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
	{
		public event ModelEventHandler? SaveCompleted;
		public event MessageEventHandler? SaveFailed;

		/// <summary>
		/// Service used for every load, add and update call. It is set once by the constructor.
		/// </summary>
		protected TService appService;

		/// <summary>
		/// The one editable model for both add and edit. Edit data is copied into this instance
		/// rather than held in a TUpdateDto.
		/// </summary>
		public TCreateDto Model { get; set; } = new TCreateDto();


		private bool showSaveAndExitButton = true;

		public bool ShowSaveAndExitButton
		{
			get => showSaveAndExitButton;
			set => SetProperty(ref showSaveAndExitButton, value);
		}


		private bool showSaveButton = false;

		public bool ShowSaveButton
		{
			get => showSaveButton;
			set => SetProperty(ref showSaveButton, value);
		}

		public AddOrEditViewModel(TService appService)
		{
			this.appService = appService;
		}

		public Task InitializeModelAsync()
		{
			return Model.InitializeAsync();
		}

		public override async Task OnClose()
		{
			isCloseCanceled = false;

			// A close already in progress is not started again. If Model has unsaved changes, the
			// user must confirm before OnConfirmDialogClosed handles the close; otherwise the view
			// model closes straight away.
			if (isClosing) return;

			isClosing = true;


			if (Model.IsDirty)
			{
				messageService.Confirm(L["UnsavedMessage"], OnConfirmDialogClosed);
			}
			else
				OnClosed(EventArgs.Empty);
		}

		public virtual async Task InvalidateModel()
		{
			Model!.Invalidate();
			await Task.CompletedTask;
		}

		public async virtual Task OnGet(object? id)
		{
			IsLoading = true;

			// The id must already be a boxed TKey, because the direct cast throws on any other
			// type.
			ServiceResponse<TListDto> response = (await appService.GetByIdAsync((TKey)id!))!;

			// A failed response or a null dto clears the loading flag and closes the screen
			// instead of showing an empty form.
			if (!response.TryEnsureSuccess(out TListDto? dto))
			{
				IsLoading = false;
				ClosingCommand.Execute(null);

				return;
			}

			if (dto != null)
			{
				// Loaded values are copied onto the existing Model instance, so bindings to Model
				// stay attached. A separate TUpdateDto built from the same dto is what the update
				// hook receives.
				dto.ToModel(Model);

				await OnAfterSetUpdateModel(dto.ToModel(new TUpdateDto()));

				await InvalidateModel();

				IsLoading = false;
			}
			else
			{
				IsLoading = false;
				ClosingCommand.Execute(null);
			}
		}

		public virtual async void OnCreateViewModel()
		{

		}

		public virtual async Task OnAfterSetModel(TCreateDto model)
		{

		}

		public virtual async Task OnAfterSetUpdateModel(TUpdateDto model)
		{

		}

		public void SetModelIsDirty(bool isDirty = false)
		{
			Model.SetIsDirty(isDirty);
		}

		public void SetModelIsDirtyActive(bool isDirtyActive = false)
		{
			Model.SetIsDirtyActive(isDirtyActive);
		}

		/// <summary>
		/// Default Id = 0
		/// </summary>
		public void SetModelIdDefault()
		{
			Model.Id = default;
		}

		public ExpandoObject GetModelAsExpando()
		{
			ExpandoObject expando = new ExpandoObject();
			IDictionary<string, object?> expandoDict = expando;
			Type modelType = typeof(TCreateDto);

			foreach (PropertyInfo prop in modelType.GetProperties())
			{
				// Indexer properties are skipped, because GetValue needs index arguments for them.
				if (prop.GetIndexParameters().Length > 0) continue;

				expandoDict[prop.Name] = prop.GetValue(Model);
			}

			return expando;
		}

		public void SetModelParamaters(ExpandoObject parameters)
		{
			IDictionary<string, object?> paramsDict = parameters;
			Type modelType = typeof(TCreateDto);
			PropertyInfo[] properties = modelType.GetProperties();

			foreach (string key in paramsDict.Keys)
			{
				object? value = paramsDict[key];
				// Keys with no matching public writable property are ignored. A value whose type
				// does not fit the property makes SetValue throw.
				PropertyInfo? prop = modelType.GetProperty(key);

				if (prop != null && prop.CanWrite)
				{
					prop.SetValue(Model, value);
				}
			}
		}

		public void SetViewModelParameters(ExpandoObject parameters)
		{
			IDictionary<string, object?> paramsDict = parameters;
			Type modelType = this.GetType();
			PropertyInfo[] properties = modelType.GetProperties();

			foreach (string key in paramsDict.Keys)
			{
				object? value = paramsDict[key];
				// Works like SetModelParamaters, but matches properties on the runtime view-model
				// type, so subclass properties can be set too.
				PropertyInfo? prop = modelType.GetProperty(key);

				if (prop != null && prop.CanWrite)
				{
					prop.SetValue(this, value);
				}
			}
		}

		public override async Task OnSave(string? parameter)
		{
			IsLoading = true;

			try
			{
				// An Id equal to the key's default (0, Guid.Empty) means a new record to add; any
				// other Id is sent as an update.
				if (EqualityComparer<TKey>.Default.Equals(Model.Id!, default!))
				{
					await OnBeforeSave(Model);

					ServiceResponse<TCreateDto> responseCreate = await appService.AddAsync(Model);

					if (!responseCreate.TryEnsureSuccess(out TCreateDto? dtoCreate))
					{
						IsLoading = false;

						return;
					}

					// The service's returned Id replaces the default, so the next save on this screen
					// becomes an update.
					Model.Id = dtoCreate!.Id;
					Model.SetIsDirty(false);

					await OnAfterSave(dtoCreate);

					OnSaveCompleted(dtoCreate, parameter!);
				}
				else
				{
					// Model is converted into a new TUpdateDto, because the service's update call
					// takes the update shape.
					TUpdateDto updateModel = Model.ToModel<TCreateDto, TUpdateDto>(new TUpdateDto());

					await OnBeforeUpdate(updateModel);

					ServiceResponse<TUpdateDto> responseUpdate = await appService.UpdateAsync(Model.Id!, updateModel);

					// A failed response ends the save early, and no completion event is raised.
					if (!responseUpdate.TryEnsureSuccess(out TUpdateDto? dtoUpdate))
					{
						IsLoading = false;

						return;
					}

					// Clearing the dirty flag after a successful save stops OnClose from asking
					// for confirmation.
					Model.Id = dtoUpdate!.Id;
					Model.SetIsDirty(false);

					await OnAfterUpdate(dtoUpdate);

					OnSaveCompleted(dtoUpdate!, parameter!);
				}
			}
			catch (Exception ex)
			{
				// Any exception from the hooks or the service goes to the failure path instead of
				// escaping the command.
				OnSaveFailed(ex);
			}

			IsLoading = false;
		}

		protected virtual Task OnBeforeSave(TCreateDto model)
		{
			return Task.CompletedTask;
		}

		protected virtual Task OnBeforeUpdate(TUpdateDto model)
		{
			return Task.CompletedTask;
		}

		protected virtual Task OnAfterSave(TCreateDto model)
		{
			return Task.CompletedTask;
		}

		protected virtual Task OnAfterUpdate(TUpdateDto model)
		{
			return Task.CompletedTask;
		}

		public override bool CanSave(string? parameter)
		{
			// Gates SaveAndExitCommand, so saving is only possible while Model reports itself
			// valid.
			return Model.IsValid;
		}

		protected void OnSaveFailed(string message)
		{
			// With no SaveFailed subscriber, the message is shown through OnNotify instead.
			if (SaveFailed != null)
				SaveFailed(this, new MessageEventArgs(MessageTypes.Error, message));
			else
			{
				OnNotify(message, MessageTypes.Error);
			}
		}

		protected void OnSaveFailed(Exception exception)
		{
			if (SaveFailed != null)
				SaveFailed(this, new MessageEventArgs(exception));
			else
			{
				// The localized fallback is used when the exception message is null.
				OnNotify(exception.Message ?? L["SaveFailedMessage"], MessageTypes.Error);
			}
		}

		protected virtual void OnSaveCompleted(IDto model, string? parameter)
		{
			// Only the parameter "x" sets isClosing. The flag is passed to subscribers in
			// ModelEventArgs, and any other parameter leaves the screen open.
			isClosing = parameter == "x";

			SaveCompleted?.Invoke(this, new ModelEventArgs(model, isClosing));
		}

		public override void Dispose()
		{
			// Subscriber lists are dropped before base disposal, so the disposed view model no
			// longer keeps handlers reachable.
			SaveCompleted = null;
			SaveFailed = null;

			base.Dispose();
		}

		/// <summary>
		/// Forwards to the view model's own SetIsDirty, not to Model's flag, which SetModelIsDirty
		/// handles.
		/// </summary>
		void IAddOrEditViewModel.SetIsDirty(bool isDirty = false) => SetIsDirty(isDirty);
		event System.ComponentModel.CancelEventHandler IAddOrEditViewModel.Closing
		{
			add => base.Closing += value;

			remove => base.Closing -= value;
		}
	}
}

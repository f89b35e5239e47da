/*
 * Shared base for add/edit view models. It holds the CRUD mode, the owning window view model, the
 * title resource keys and the dialog size options. SaveAndExitCommand is bound to the virtual
 * OnSave and CanSave, which by default do nothing and return false, so the command stays disabled
 * until a subclass overrides them.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using System;
using System.Dynamic;
using System.Threading.Tasks;

namespace Obmerio.Wpf.ViewModels
{
	public abstract class AddOrEditViewModelBase : PersistenceCrudViewModel
	{

		#region Properties

		CrudViewMode crudViewMode;
		public CrudViewMode CrudViewMode
		{
			get => crudViewMode;
			set
			{
				SetProperty(ref crudViewMode, value);
				// IsNew is computed from crudViewMode, so bindings are told it changed whenever
				// the mode is set.
				OnPropertyChanged(nameof(IsNew));
			}
		}

		public bool IsNew
		{
			get
			{
				// Both Add and Copy count as new, because a copy is stored as a fresh record.
				// Every other mode is an existing record.
				if (crudViewMode == CrudViewMode.Add || crudViewMode == CrudViewMode.Copy) return true;
				else return false;
			}
		}

		AddOrEditWindowViewModel windowViewModel;
		public AddOrEditWindowViewModel WindowViewModel
		{
			get => windowViewModel;
			set => SetProperty(ref windowViewModel, value);
		}

		public IAsyncCommand SaveAndExitCommand { get; }

		#endregion


		#region Details

		public string AddNewTitleResourceKey = "AddNewTitle";
		public string EditTitleResourceKey = "EditTitle";
		public string DuplicateTitleResourceKey = "DuplicateTitle";
		public string ViewTitleResourceKey = "ViewTitle";

		#endregion


		#region Dialog Details

		public DialogOptions EditDialogOptions { get; set; } = new DialogOptions()
		{
			Size = DialogSize.Large
		};

		public DialogOptions CreateDialogOptions { get; set; } = new DialogOptions()
		{
			Size = DialogSize.Large
		};

		#endregion


		#region Constructors

		public AddOrEditViewModelBase()
		{
			// Binding to the virtual methods means subclass overrides take effect. The command
			// parameter reaches them as a nullable string.
			SaveAndExitCommand = new AsyncCommand<string?>(OnSave!, CanSave!);
		}

		#endregion


		#region Async Methods

		public virtual Task OnSave(string? parameter)
		{
			return Task.CompletedTask;
		}

		public virtual bool CanSave(string? parameter)
		{
			return false;
		}

		#endregion


		#region IDisposable

		public override void Dispose()
		{
			base.Dispose();
		}

		#endregion

	}
}

/*
 * Opens the application's windows: lists, add, edit and copy forms, simple views, document
 * viewers, content editors, and report preview and printing. Each one pairs a generic host window
 * with a window view model that resolves a named inner view model. Each method follows the same
 * sequence: show the shared wait indicator, build the window and its view model, wire the window
 * and view-model events, and defer initialization and data loading to the window's Loaded handler.
 * It then applies dialog options sized from application settings and shows the window. Editors
 * copy the control's content into the model in the window's Closing handler and hand the model's
 * bytes to the caller's callback when the inner view model raises Closed.
 */
using DevExpress.Xpf.Core;
using Obmerio.Codepad.Wpf.Controls;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.Core.ViewModels;
using Obmerio.Notepad.Wpf.Controls;
using Obmerio.Reporting.Wpf;
using Obmerio.Reporting.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Views;
using Obmerio.Wpf.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TextAreaControl = Obmerio.Notepad.Wpf.TextBox.TextAreaControl;


namespace Obmerio.Wpf.Helpers
{
    /// <summary>
    /// Holds no state of its own apart from the two service lookups. Every method builds a fresh
    /// window and view model, so separate calls share nothing except the global splash indicator.
    /// </summary>
    public static class AppCommands
    {

        /// <summary>
        /// Resolved from the host's service container on every access rather than stored, so each
        /// use goes through HostManager.GetService again.
        /// </summary>
        private static ITranslationSource translationSource => HostManager.GetService<ITranslationSource>();

        /// <summary>
        /// Looked up the same way on each access. Its LayoutSize is passed to every
        /// SetDialogOptions call below.
        /// </summary>
        private static IApplicationSettings applicationSettings => HostManager.GetService<IApplicationSettings>();


        /// <summary>
        /// Shows the splash indicator centred on screen unless one is already active, so
        /// back-to-back calls don't stack. ManualOnly keeps it up until an explicit
        /// DXSplashScreen.Close, which each Loaded handler, or the print-without-preview path,
        /// performs once work is done.
        /// </summary>
        private static void ShowWaitIndicator()
        {
            if (!DXSplashScreen.IsActive)
                DXSplashScreen.Show<OpenViewerWaitIndicator>(WindowStartupLocation.CenterScreen, null, SplashScreenClosingMode.ManualOnly);
        }

        #region ListOfViewer rgion

        /// <summary>
        /// Opens a modeless list window for the named view. Only the synchronous setup runs before
        /// Show returns, and layout loading and the data read happen later in the Loaded handler,
        /// so the returned task completes before the list has data. setOptions receives the inner
        /// view model inside Loaded, before InitializeAsync, so anything it sets is in place for
        /// initialization and OnReadData.
        /// </summary>
        public static async Task ShowListView(string viewName, Action<object> setOptions = null)
        {
            ShowWaitIndicator();
            // The window name is the view name plus "Window", e.g. "Customers" gives
            // "CustomersWindow". WPF requires Name to be a valid identifier, so a view name with
            // spaces or punctuation makes this assignment throw.
            ListOfWindow listWindow = new ListOfWindow() { Name = viewName + "Window" };
            ListOfWindowViewModel vm = new ListOfWindowViewModel();
            // Initialize resolves the inner view model for viewName, and CurrentViewModel is read
            // only after this call.
            vm.Initialize(viewName);
            listWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel;
            // The inner view model requests closing through this event, and the host window is the
            // one actually closed.
            cvm.Closing += (s, e) =>
            {
                listWindow.Close();
            };

            // Data read errors arrive as this event and are shown to the user with Msg.Show.
            cvm.ReadDataFailed += (s, e) =>
            {
                Msg.Show(e);
            };

            // Runs once the window is loaded: caller options first, then view-model
            // initialization, then the stored layout for this window, then the data read. Both
            // dirty flags are cleared after loading so the fetched data isn't treated as an edit,
            // and only then is the wait indicator closed.
            listWindow.Loaded += async (s, e) =>
            {
                setOptions?.Invoke(cvm);
                await cvm.InitializeAsync();
                await cvm.OnLoadLayout(listWindow, null);
                await cvm.OnReadData();
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            // Options from the inner view model, combined with the configured layout size, are
            // applied before Show so they are in effect when the window first appears.
            vm.SetDialogOptions(cvm.ListDialogOptions,applicationSettings.LayoutSize);
            listWindow.Show();
            // Awaiting a completed task adds no suspension; everything above runs synchronously up
            // to Show.
            await Task.CompletedTask;
        }

        /// <summary>
        /// Same flow as the non-generic overload, except that setOptions is typed to
        /// TListViewModel.
        /// </summary>
        public static async Task ShowListView<TListViewModel>(string viewName, Action<TListViewModel> setOptions = null) 
            where TListViewModel : class, IListOfViewModelBase
        {
            ShowWaitIndicator();
            ListOfWindow listWindow = new ListOfWindow() { Name = viewName + "Window" };
            ListOfWindowViewModel vm = new ListOfWindowViewModel();
            vm.Initialize(viewName);
            listWindow.DataContext = vm;
            // The as cast gives null when the resolved view model isn't a TListViewModel. The
            // Closing subscription on the next line then throws NullReferenceException, so
            // viewName must resolve to that type.
            TListViewModel cvm = vm.CurrentViewModel as TListViewModel;
            cvm.Closing += (s, e) =>
            {
                listWindow.Close();
            };

            cvm.ReadDataFailed += (s, e) =>
            {
                Msg.Show(e);
            };

            listWindow.Loaded += async (s, e) =>
            {
                setOptions?.Invoke(cvm);
                await cvm.InitializeAsync();
                await cvm.OnLoadLayout(listWindow, null);
                await cvm.OnReadData();
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            vm.SetDialogOptions(cvm.ListDialogOptions, applicationSettings.LayoutSize);
            listWindow.Show();
            await Task.CompletedTask;
        }
        #endregion

        #region CreateRegion
        #region NonGeneric
        /// <summary>
        /// Opens a modeless form in Add mode. refresh runs after each successful save, and
        /// afterComplete receives the saved model as an ExpandoObject. onSetModelParameters can
        /// rewrite the new model's values, and onSetViewModelParameters supplies view-model values;
        /// both hooks receive CrudViewMode.Add.
        /// </summary>
        public static async Task ShowCreateView(string viewName, Func<Task> refresh = null, Func<object, Task> afterComplete = null, Func<ExpandoObject, CrudViewMode, Task<ExpandoObject>> onSetModelParameters = null, Func<CrudViewMode, Task<ExpandoObject>> onSetViewModelParameters = null)
        {

            // A null view name stops here with an alert asking for the name to be set in the
            // ViewModel, before any indicator or window is created.
            if (viewName == null)
            {
                Msg.Alert("AddViewName değeri atanmamış. Lütfen ViewModel'de bu değeri atayın.");
                return;
            }

            ShowWaitIndicator();
            AddOrEditWindow createWindow = new AddOrEditWindow();
            AddOrEditWindowViewModel vm = new AddOrEditWindowViewModel();
            // Awaited before the window is bound, so CurrentViewModel is ready when it is read
            // below.
            await vm.InitializeAsync(viewName, CrudViewMode.Add);
            createWindow.DataContext = vm;
            // Cast with as: a view model that doesn't implement IAddOrEditViewModel gives null,
            // and the first event subscription below throws.
            IAddOrEditViewModel cvm = vm.CurrentViewModel as IAddOrEditViewModel;
            // On success the window closes first if the args ask for it, then the success notice
            // is raised, then refresh and afterComplete run in that order, each awaited before the
            // next.
            cvm.SaveCompleted += async (s, e) =>
            {
                if (e.CloseWindow)
                    createWindow.Close();
                cvm.OnNotify(translationSource["SaveSuccessMessage"], MessageTypes.Information);
                if (refresh != null)
                    await refresh();
                if (afterComplete != null)
                {
                    // The saved model is converted to an ExpandoObject, so afterComplete can read
                    // its properties without knowing the model type.
                    ExpandoObject model = e.Model.ToExpando();
                    await afterComplete(model);
                }
            };

            // The message from the args wins, and only a null message falls back to the translated
            // generic failure text; the args' message type is kept either way.
            cvm.SaveFailed += (s, e) =>
            {
                cvm.OnNotify(e.Message ?? translationSource["SaveFailedMessage"], e.MessageType);
            };
            cvm.Closing += (s, e) =>
            {
                createWindow.Close();
            };
            // This is a direct cast, so it throws InvalidCastException if the view model doesn't
            // derive from AddOrEditViewModelBase.
            createWindow.SetClosing((AddOrEditViewModelBase)cvm);
            // Creates the model before the view model initializes, then loads the layout and runs
            // OnCreateViewModel. The callers' hooks run after that, so their returned values are
            // applied to a fully created view model and are the last programmatic changes.
            createWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeModelAsync();
                await cvm.InitializeAsync();
                await cvm.OnLoadLayout(createWindow, null);
                cvm.OnCreateViewModel();

                if (onSetModelParameters != null)
                {
                    // The hook gets the current model as an ExpandoObject and returns an
                    // ExpandoObject whose values are written back through SetModelParamaters.
                    var model = cvm.GetModelAsExpando();
                    var result = await onSetModelParameters(model, CrudViewMode.Add);
                    cvm.SetModelParamaters(result);
                }

                if (onSetViewModelParameters != null)
                {
                    var result = await onSetViewModelParameters(CrudViewMode.Add);
                    cvm.SetViewModelParameters(result);
                }


                // The dirty flag is cleared after all programmatic changes, and only then is
                // tracking switched on, so the form opens unchanged and only later edits mark it
                // dirty.
                cvm.SetModelIsDirty(false);
                cvm.SetModelIsDirtyActive(true);
                await cvm.InvalidateModel();



                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };


            // Create forms use CreateDialogOptions, while the edit and copy forms below use
            // EditDialogOptions.
            vm.SetDialogOptions(cvm.CreateDialogOptions, applicationSettings.LayoutSize);
            createWindow.Show();
            await Task.CompletedTask;
        }
        #endregion
        #region Relational
        /// <summary>
        /// Counterpart of ShowCreateView that takes an IAddOrEditViewModelR. The step order is the
        /// same, but the saved object handed to afterComplete comes from the args' Entity instead
        /// of Model.
        /// </summary>
        public static async Task ShowCreateViewR(string viewName, Func<Task> refresh = null, Func<object, Task> afterComplete = null, Func<ExpandoObject, CrudViewMode, Task<ExpandoObject>> onSetModelParameters = null, Func<CrudViewMode, Task<ExpandoObject>> onSetViewModelParameters = null)
        {
            if (viewName == null)
            {
                Msg.Alert("AddOrEditName değeri atanmamış. Lütfen ViewModel'de bu değeri atayın.");
                return;
            }
            ShowWaitIndicator();
            AddOrEditWindow createWindow = new AddOrEditWindow();
            AddOrEditWindowViewModel vm = new AddOrEditWindowViewModel();
            await vm.InitializeAsync(viewName, CrudViewMode.Add);
            createWindow.DataContext = vm;
            // Same as-cast precondition as above, here against IAddOrEditViewModelR.
            IAddOrEditViewModelR cvm = vm.CurrentViewModel as IAddOrEditViewModelR;
            cvm.SaveCompleted += async (s, e) =>
            {
                if (e.CloseWindow)
                    createWindow.Close();
                cvm.OnNotify(translationSource["SaveSuccessMessage"], MessageTypes.Information);
                if (refresh != null)
                    await refresh();
                if (afterComplete != null)
                {
                    // The relational save args expose the saved object as Entity, which is
                    // converted the same way.
                    ExpandoObject model = e.Entity.ToExpando();
                    await afterComplete(model);
                }
            };

            cvm.SaveFailed += (s, e) =>
            {
                cvm.OnNotify(e.Message ?? translationSource["SaveFailedMessage"], e.MessageType);
            };
            cvm.Closing += (s, e) =>
            {
                createWindow.Close();
            };
            createWindow.SetClosing((AddOrEditViewModelBase)cvm);
            // Identical ordering to the non-relational create flow: model, initialization, layout,
            // OnCreateViewModel, hooks, then the dirty reset.
            createWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeModelAsync();
                await cvm.InitializeAsync();
                await cvm.OnLoadLayout(createWindow, null);
                cvm.OnCreateViewModel();
                if (onSetModelParameters != null)
                {
                    var model = cvm.GetModelAsExpando();
                    var result = await onSetModelParameters(model, CrudViewMode.Add);
                    cvm.SetModelParamaters(result);
                }

                if (onSetViewModelParameters != null)
                {
                    var result = await onSetViewModelParameters(CrudViewMode.Add);
                    cvm.SetViewModelParameters(result);
                }

                cvm.SetModelIsDirty(false);
                cvm.SetModelIsDirtyActive(true);
                await cvm.InvalidateModel();
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };


            vm.SetDialogOptions(cvm.CreateDialogOptions, applicationSettings.LayoutSize);
            createWindow.Show();
            await Task.CompletedTask;
        }
        #endregion
        #endregion

        #region EditRegion

        #region NonGeneric
        #region NonGeneric
        /// <summary>
        /// Opens a modeless form in Edit mode for the record with the given id. Unlike create,
        /// there are no parameter hooks, and success and failure use the update messages.
        /// </summary>
        public static async Task ShowEditView(string viewName, object id, Func<Task> refresh = null, Func<object, Task> afterComplete = null)
        {
            if (viewName == null)
            {
                Msg.Alert("EditViewName değeri atanmamış. Lütfen ViewModel'de bu değeri atayın.");
                return;
            }

           
            // A null id means no record is selected, so the user gets the translated
            // select-a-record alert and no indicator or window appears.
            if (id == null)
            {
                Msg.Show(translationSource["SelectRecordForEditMessage"], MessageTypes.Alert);
                return;
            }
            ShowWaitIndicator();
            AddOrEditWindow editWindow = new AddOrEditWindow();
            AddOrEditWindowViewModel vm = new AddOrEditWindowViewModel();
            await vm.InitializeAsync(viewName, CrudViewMode.Edit);
            editWindow.DataContext = vm;
            IAddOrEditViewModel cvm = vm.CurrentViewModel as IAddOrEditViewModel;
            cvm.SaveCompleted += async (s, e) =>
            {

                if (e.CloseWindow)
                    editWindow.Close();
                // Edits report the update success text rather than the save text used by create
                // and copy.
                cvm.OnNotify(translationSource["UpdateSuccessMessage"], MessageTypes.Information);
                if (refresh != null)
                    await refresh();
                if (afterComplete != null)
                {
                    ExpandoObject model = e.Model.ToExpando();
                    await afterComplete(model);
                }
            };

            cvm.SaveFailed += (s, e) =>
            {
                cvm.OnNotify(e.Message ?? translationSource["UpdateFailedMessage"], e.MessageType);
            };
            cvm.Closing += (s, e) =>
            {
                editWindow.Close();
            };

            editWindow.SetClosing((AddOrEditViewModelBase)cvm);

            // The record is fetched with OnGet after the layout loads. The dirty flag is reset
            // only after that, so the loaded values don't count as edits.
            editWindow.Loaded += async (s, e) =>
            {

                await cvm.InitializeModelAsync();
                await cvm.InitializeAsync();
                await cvm.OnLoadLayout(editWindow, null);
                // The id is passed through untouched; its type and meaning are whatever the inner
                // view model's OnGet expects.
                await cvm.OnGet(id);
                cvm.SetModelIsDirty(false);
                cvm.SetModelIsDirtyActive(true);
                await cvm.InvalidateModel();



                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };


            vm.SetDialogOptions(cvm.EditDialogOptions, applicationSettings.LayoutSize);
            editWindow.Show();
            await Task.CompletedTask;
        }
        #endregion
        #region Realational
        /// <summary>
        /// Counterpart of ShowEditView that takes an IAddOrEditViewModelR, with the saved object
        /// read from Entity.
        /// </summary>
        public static async Task ShowEditViewR(string viewName, object id, Func<Task> refresh = null, Func<object, Task> afterComplete = null)
        {
            if (viewName == null)
            {
                Msg.Alert("AddOrEditName değeri atanmamış. Lütfen ViewModel'de bu değeri atayın.");
                return;
            }

           
            if (id == null)
            {
                Msg.Show(translationSource["SelectRecordForEditMessage"], MessageTypes.Alert);
                return;
            }
            ShowWaitIndicator();
            AddOrEditWindow editWindow = new AddOrEditWindow();
            AddOrEditWindowViewModel vm = new AddOrEditWindowViewModel();
            await vm.InitializeAsync(viewName, CrudViewMode.Edit);
            editWindow.DataContext = vm;
            // Same as-cast precondition, against IAddOrEditViewModelR.
            IAddOrEditViewModelR cvm = vm.CurrentViewModel as IAddOrEditViewModelR;
            cvm.SaveCompleted += async (s, e) =>
            {
                if (e.CloseWindow)
                    editWindow.Close();
                cvm.OnNotify(translationSource["UpdateSuccessMessage"], MessageTypes.Information);
                if (refresh != null)
                    await refresh();
                if (afterComplete != null)
                {
                    ExpandoObject model = e.Entity.ToExpando();
                    await afterComplete(model);
                }
            };

            cvm.SaveFailed += (s, e) =>
            {
                cvm.OnNotify(e.Message ?? translationSource["UpdateFailedMessage"], e.MessageType);
            };
            cvm.Closing += (s, e) =>
            {
                editWindow.Close();
            };

            editWindow.SetClosing((AddOrEditViewModelBase)cvm);

            // Same load order as the non-relational edit: model, initialization, layout, record
            // fetch, dirty reset.
            editWindow.Loaded += async (s, e) =>
            {

                await cvm.InitializeModelAsync();
                await cvm.InitializeAsync();
                await cvm.OnLoadLayout(editWindow, null);
                await cvm.OnGet(id);
                cvm.SetModelIsDirty(false);
                cvm.SetModelIsDirtyActive(true);
                await cvm.InvalidateModel();



                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };


            vm.SetDialogOptions(cvm.EditDialogOptions, applicationSettings.LayoutSize);
            editWindow.Show();
            await Task.CompletedTask;
        }
        #endregion

        #endregion
        #endregion

        #region DuplicateRegion
        #region NonGeneric
        /// <summary>
        /// Opens a form in Copy mode, prefilled from the existing record with the given id. The
        /// loaded record's id is reset before the user sees it, and success and failure reuse the
        /// save messages rather than the update ones.
        /// </summary>
        public static async Task ShowDuplicateView(string viewName, object id, Func<Task> refresh = null, Func<object, Task> afterComplete = null, Func<ExpandoObject, CrudViewMode, Task<ExpandoObject>> onSetModelParameters = null)
        {

            if (viewName == null)
            {
                Msg.Alert("DuplicateViewName değeri atanmamış. Lütfen ViewModel'de bu değeri atayın.");
                return;
            }

            
            // Copying also needs a selected record; a null id shows the translated duplicate alert
            // and opens nothing.
            if (id == null)
            {
                Msg.Show(translationSource["SelectRecordForDuplicateMessage"], MessageTypes.Alert);
                return;
            }
            ShowWaitIndicator();
            AddOrEditWindow duplicateWindow = new AddOrEditWindow();
            AddOrEditWindowViewModel vm = new AddOrEditWindowViewModel();
            await vm.InitializeAsync(viewName, CrudViewMode.Copy);
            duplicateWindow.DataContext = vm;
            IAddOrEditViewModel cvm = vm.CurrentViewModel as IAddOrEditViewModel;
            cvm.SaveCompleted += async (s, e) =>
            {
                if (e.CloseWindow)
                    duplicateWindow.Close();
                cvm.OnNotify(translationSource["SaveSuccessMessage"], MessageTypes.Information);
                if (refresh != null)
                    await refresh();
                if (afterComplete != null)
                {
                    ExpandoObject model = e.Model.ToExpando();
                    await afterComplete(model);
                }
            };

            cvm.SaveFailed += (s, e) =>
            {
                cvm.OnNotify(e.Message ?? translationSource["SaveFailedMessage"], e.MessageType);
            };
            cvm.Closing += (s, e) =>
            {
                duplicateWindow.Close();
            };


            duplicateWindow.SetClosing((AddOrEditViewModelBase)cvm);

            duplicateWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeModelAsync();
                await cvm.InitializeAsync();
                await cvm.OnLoadLayout(duplicateWindow, null);
                // Loads the source record, then SetModelIdDefault resets its id so the form no
                // longer carries the original's key. The hook then sees the copied values with
                // mode Copy.
                await cvm.OnGet(id);
                cvm.SetModelIdDefault();

                if (onSetModelParameters != null)
                {
                    var model = cvm.GetModelAsExpando();
                    var result = await onSetModelParameters(model, CrudViewMode.Copy);
                    cvm.SetModelParamaters(result);
                }


                // Here OnCreateViewModel runs after the data load and the hook, whereas the create
                // flow calls it before its hooks.
                cvm.OnCreateViewModel();


                cvm.SetModelIsDirty(false);
                cvm.SetModelIsDirtyActive(true);
                await cvm.InvalidateModel();



                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };

            // The copy window reuses the edit dialog options.
            vm.SetDialogOptions(cvm.EditDialogOptions, applicationSettings.LayoutSize);
            duplicateWindow.Show();
            await Task.CompletedTask;
        }
        #endregion
        #region Relational
        /// <summary>
        /// Counterpart of ShowDuplicateView that takes an IAddOrEditViewModelR, with the saved
        /// object read from Entity.
        /// </summary>
        public static async Task ShowDuplicateViewR(string viewName, object id, Func<Task> refresh = null, Func<object, Task> afterComplete = null,Func<ExpandoObject, CrudViewMode, Task<ExpandoObject>> onSetModelParameters = null)
        {
           
            if (viewName == null)
            {
                Msg.Alert("AddOrEditName değeri atanmamış. Lütfen ViewModel'de bu değeri atayın.");
                return;
            }

            if (id == null)
            {
                Msg.Show(translationSource["SelectRecordForDuplicateMessage"], MessageTypes.Alert);
                return;
            }
            ShowWaitIndicator();
            AddOrEditWindow duplicateWindow = new AddOrEditWindow();
            AddOrEditWindowViewModel vm = new AddOrEditWindowViewModel();
            await vm.InitializeAsync(viewName, CrudViewMode.Copy);
            duplicateWindow.DataContext = vm;
            IAddOrEditViewModelR cvm = vm.CurrentViewModel as IAddOrEditViewModelR;
            cvm.SaveCompleted += async (s, e) =>
            {
                if (e.CloseWindow)
                    duplicateWindow.Close();
                cvm.OnNotify(translationSource["SaveSuccessMessage"], MessageTypes.Information);
                if (refresh != null)
                    await refresh();
                if (afterComplete != null)
                {
                    ExpandoObject model = e.Entity.ToExpando();
                    await afterComplete(model);
                }
            };

            cvm.SaveFailed += (s, e) =>
            {
                cvm.OnNotify(e.Message ?? translationSource["SaveFailedMessage"], e.MessageType);
            };
            cvm.Closing += (s, e) =>
            {
                duplicateWindow.Close();
            };


            duplicateWindow.SetClosing((AddOrEditViewModelBase)cvm);
            duplicateWindow.Loaded += async (s, e) =>
            {

                await cvm.InitializeModelAsync();
                await cvm.InitializeAsync();
                await cvm.OnLoadLayout(duplicateWindow, null);
                // Same sequence as the non-relational copy: fetch, reset the id, hook with Copy,
                // then OnCreateViewModel.
                await cvm.OnGet(id);
                cvm.SetModelIdDefault();
                if (onSetModelParameters != null)
                {
                    var model = cvm.GetModelAsExpando();
                    var result = await onSetModelParameters(model, CrudViewMode.Copy);
                    cvm.SetModelParamaters(result);
                }

                cvm.OnCreateViewModel();


                cvm.SetModelIsDirty(false);
                cvm.SetModelIsDirtyActive(true);
                await cvm.InvalidateModel();



                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };

            vm.SetDialogOptions(cvm.EditDialogOptions, applicationSettings.LayoutSize);
            duplicateWindow.Show();
            await Task.CompletedTask;
        }
        #endregion

        #endregion

        #region SimpleViewRegion
        #region NonGeneric
        /// <summary>
        /// Opens a general-purpose window for the named view, modal by default. With isDialog true,
        /// ShowDialog blocks until the window closes, so the returned task completes only
        /// afterwards; with false it completes right after Show. setOptions is awaited inside
        /// Loaded before InitializeAsync.
        /// </summary>
        public static async Task ShowSimpleView(string viewName, bool isDialog = true, Func<SimpleViewModel, Task> setOptions = null, Func<CancelEventArgs, Task> beforeClosing = null)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow() { Name = viewName + "Window" };
            var vm = new SimpleWindowViewModel();
            vm.Initialize(viewName);
            simpleWindow.DataContext = vm;
            SimpleViewModel cvm = vm.CurrentViewModel;
            // When the view model raises Closing, beforeClosing receives that event's
            // CancelEventArgs and is awaited, then the window is closed.
            cvm.Closing += async (s, e) =>
            {
                if (beforeClosing != null)
                    await beforeClosing(e);
                simpleWindow.Close();
            };

            // Closed also closes the window, so the view model can end it through either event.
            cvm.Closed += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Loaded += async (s, e) =>
            {
                if (setOptions != null)
                    await setOptions(cvm);
                await cvm.InitializeAsync();

                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            // Unlike the list and form windows, the dialog options here are set on the window
            // itself.
            simpleWindow.SetDialogOptions(cvm.SimpleDialogOptions, applicationSettings.LayoutSize);
            if (isDialog)
                simpleWindow.ShowDialog();
            else
                simpleWindow.Show();

            await Task.CompletedTask;
        }
        #endregion
        #region Generic
        /// <summary>
        /// Same as the non-generic overload, but the given model is assigned to the typed view
        /// model before Loaded, so setOptions and InitializeAsync both see it.
        /// </summary>
        public static async Task ShowSimpleView<TModel>(string viewName, TModel model, bool isDialog = true, Func<SimpleViewModel<TModel>, Task> setOptions = null, Func<CancelEventArgs, Task> beforeClosing = null)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow() { Name = viewName + "Window" };
            var vm = new SimpleWindowViewModel();
            vm.Initialize(viewName);
            simpleWindow.DataContext = vm;
            // If the view named viewName isn't a SimpleViewModel<TModel>, the cast yields null and
            // the Model assignment on the next line throws.
            SimpleViewModel<TModel> cvm = vm.CurrentViewModel as SimpleViewModel<TModel>;
            cvm.Model = model;
            cvm.Closing += async (s, e) =>
            {
                if (beforeClosing != null)
                    await beforeClosing(e);
                simpleWindow.Close();
            };

            cvm.Closed += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Loaded += async (s, e) =>
            {
                if (setOptions != null)
                    await setOptions(cvm);
                await cvm.InitializeAsync();

                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(cvm.SimpleDialogOptions, applicationSettings.LayoutSize);
            if (isDialog)
                simpleWindow.ShowDialog();
            else
                simpleWindow.Show();

            await Task.CompletedTask;
        }
        #endregion

        #endregion




        #region PreviewViewRegion
        #region Pdf Region

        /// <summary>
        /// Shows PDF bytes in a modal viewer. The window's own Closing event is routed through the
        /// view model's CloseCommand, which can veto the close.
        /// </summary>
        public static async Task ShowPdfViewer(byte[] content)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("PdfViewer");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as PdfViewerViewModel;
            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            // The view model's CloseCommand runs first and its IsCloseCanceled result decides the
            // close: true cancels it, while null or false lets it proceed.
            simpleWindow.Closing += (s, e) =>
            {
                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                // The bytes are wrapped in a MemoryStream and assigned after InitializeAsync, so
                // the initialized model receives the document.
                cvm.Model.Source = new MemoryStream(content);
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            // The options come through the window view model's CurrentViewModel, which is the same
            // object as cvm.
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }
        #endregion

        #region MarkDown Region


        /// <summary>
        /// Validation runs before the wait indicator, so null, empty or whitespace-only markdown
        /// throws ArgumentException without leaving a splash open.
        /// </summary>
        public static async Task ShowMarkdownViewer(string markdown)
        {
            if (string.IsNullOrWhiteSpace(markdown))
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(markdown));

            ShowWaitIndicator();

            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("MarkdownViewer");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as MarkdownViewerViewModel;
            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Closing += (s, e) =>
            {
                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                // The text is set after initialization, as in the other viewers.
                cvm.Model.Markdown = markdown;
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Uses the same MarkdownViewer view but fills its Html property instead of Markdown. Blank
        /// input is rejected the same way, before anything is shown.
        /// </summary>
        public static async Task ShowMarkdownViewerHtml(string html)
        {
            if (string.IsNullOrWhiteSpace(html))
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(html));

            ShowWaitIndicator();

            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("MarkdownViewer");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as MarkdownViewerViewModel;
            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Closing += (s, e) =>
            {
                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                cvm.Model.Html = html;
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }
        #endregion

        #region Html Region
        /// <summary>
        /// Opens the HtmlViewer view on the given url, which is assigned to the model's Source
        /// after initialization. Blank urls throw before anything is shown.
        /// </summary>
        public static async Task ShowHtmlViewer(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(url));
            ShowWaitIndicator();

            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("HtmlViewer");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as HtmlViewerViewModel;
            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Closing += (s, e) =>
            {
                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                cvm.Model.Source = url;
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }
        #endregion

        #endregion

        #region EditorViewerRegion

        #region Code Editor
        /// <summary>
        /// Edits text bytes in a modal code editor. Content is decoded as UTF-8 on load, and the
        /// edited text is re-encoded as UTF-8 for result. Byte sequences that aren't valid UTF-8
        /// become replacement characters and don't round-trip.
        /// </summary>
        public static async Task ShowCodeSimpleEditor(byte[] content, string fileExtension, Action<byte[]> result)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("CodeSimpleEditor");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as CodeSimpleEditorViewModel;
            // The result is built from the model's Source when the view model raises Closed, not
            // read from the control.
            cvm.Closed += (s, e) =>
            {
                result?.Invoke(System.Text.Encoding.UTF8.GetBytes(cvm.Model.Source));
            };

            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            // Before the close is decided, the first CodeEditorUI in the window's tree is found
            // and its text saved into the model, so the Closed handler encodes what the user
            // typed. If no editor is found, the model keeps its current source.
            simpleWindow.Closing += (s, e) =>
            {

                var textEditors = TreeHelper.FindChildren<CodeEditorUI>(simpleWindow);
                var textEditor = textEditors.FirstOrDefault();
                if (textEditor != null)
                    cvm.SaveText(textEditor.Text);


                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                // The extension is assigned before the source text, so it is already set when the
                // text arrives.
                cvm.Model.FileExtension = fileExtension;
                cvm.Model.Source = System.Text.Encoding.UTF8.GetString(content);
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }

        #endregion

        #region Text Editor
        /// <summary>
        /// Plain-text counterpart of the code editor: the same UTF-8 round trip, with the edited
        /// text read from the TextEditorUI's inner TextAreaControl.
        /// </summary>
        public static async Task ShowTextSimpleEditor(byte[] content, Action<byte[]> result)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("TextSimpleEditor");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as TextSimpleEditorViewModel;
            cvm.Closed += (s, e) =>
            {
                result?.Invoke(System.Text.Encoding.UTF8.GetBytes(cvm.Model.Source));
            };

            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Closing += (s, e) =>
            {
                var textEditors = TreeHelper.FindChildren<TextEditorUI>(simpleWindow);
                var textEditor = textEditors.FirstOrDefault();
                if (textEditor != null)
                    cvm.SaveText(textEditor.TextAreaControl.Text);
                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                cvm.Model.Source = System.Text.Encoding.UTF8.GetString(content);
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }
        #endregion

        #region Image

        /// <summary>
        /// Edits image bytes in a modal editor and returns them re-encoded with the encoder chosen
        /// from fileExtension.
        /// </summary>
        public static async Task ShowImageEditor(byte[] content, string fileExtension, Action<byte[]> result)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("ImageEditor");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as ImageEditorViewModel;
            // Encodes the model's image with the encoder for fileExtension. When the helper
            // returns no encoder for that extension, result is never invoked.
            cvm.Closed += (s, e) =>
            {
                BitmapEncoder encoder = ImageHelpers.GetBitmapEncoderByExtension(fileExtension);

                if (encoder != null)
                {
                    var bytes = ImageHelpers.ImageSourceToBytes(encoder, cvm.Model.Source);
                    result?.Invoke(bytes);
                }


            };

            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Closing += (s, e) =>
            {

                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                // Non-empty content is decoded by ImageSourceConverter, while null or zero-length
                // content gets a generated placeholder instead.
                if (content is not null && content.Length != 0)
                    cvm.Model.Source = (ImageSource)new ImageSourceConverter().ConvertFrom(content);
                else
                {
                    // The placeholder is a 256 by 256 bitmap filled white, with a fixed gray
                    // caption in Arial 20 centred both horizontally and vertically.
                    var img = new System.Drawing.Bitmap(256, 256);
                    using (var graph = System.Drawing.Graphics.FromImage(img))
                    {
                        System.Drawing.Rectangle imageSize = new System.Drawing.Rectangle(0, 0, 256, 256);
                        graph.FillRectangle(System.Drawing.Brushes.White, imageSize);

                        var font = new System.Drawing.Font("Arial", 20);
                        var iconTextFormat = new System.Drawing.StringFormat
                        {
                            Alignment = System.Drawing.StringAlignment.Center,
                            LineAlignment = System.Drawing.StringAlignment.Center,

                        };
                        graph.DrawString("Lumora", font, System.Drawing.Brushes.Gray, imageSize, iconTextFormat);
                    }
                    // The bitmap is saved as PNG into a memory stream that the converter then
                    // reads.
                    var stream = new MemoryStream();
                    img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);

                    cvm.Model.Source = (ImageSource)new ImageSourceConverter().ConvertFrom(stream);
                    // Reassigns the captured parameter, so the Closed handler, which runs later,
                    // uses the PNG encoder for a placeholder image whatever extension the caller
                    // passed.
                    fileExtension = ".png";
                }

                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }
        #endregion

        #region Rtf Editor
        /// <summary>
        /// Edits a document in a modal rich-text control, loading and saving in the format derived
        /// from fileExtension; for example, ".docx" is loaded and saved as OpenXml.
        /// </summary>
        public static async Task ShowRtfSimpleEditor(byte[] content, string fileExtension, Action<byte[]> result)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("RtfSimpleEditor");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as RtfSimpleEditorViewModel;
            // The result bytes come from the model's Source stream, which the window's Closing
            // handler replaces with the saved document.
            cvm.Closed += (s, e) =>
            {
                byte[] contents = cvm.Model.Source.ToBytes();
                result?.Invoke(contents);
            };

            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Closing += (s, e) =>
            {
                // On close, the first RichEditControl's document is saved in the extension's
                // format and copied into a fresh MemoryStream on the model. The model is then
                // flagged modified, all before CloseCommand decides whether to cancel.
                var rtfEditors = TreeHelper.FindChildren<DevExpress.Xpf.RichEdit.RichEditControl>(simpleWindow);
                var rtfEditor = rtfEditors.FirstOrDefault();
                if (rtfEditor is not null)
                {
                    var documentFormat = GetDocumentFormatByExtension(fileExtension);
                    using (MemoryStream stream = new MemoryStream())
                    {
                        rtfEditor.SaveDocument(stream, documentFormat);

                        // The bytes are copied out before the using block disposes the save
                        // stream.
                        cvm.Model.Source = new MemoryStream(stream.ToBytes());
                        cvm.UpdateModified(true);
                    }
                }

                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                // The editor is looked up after InitializeAsync, and the content is loaded
                // directly into the control rather than through the model. This needs a
                // RichEditControl in the window; without one, rtfEditor is null and the load
                // throws.
                var rtfEditors = TreeHelper.FindChildren<DevExpress.Xpf.RichEdit.RichEditControl>(simpleWindow);
                var rtfEditor = rtfEditors.FirstOrDefault();
                rtfEditor.LoadDocument(new MemoryStream(content), GetDocumentFormatByExtension(fileExtension));
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Maps a dotted extension to a rich-edit format without regard to case because of ToLower,
        /// so ".DOCX" gives OpenXml. Both ".html" and ".htm" give Html and ".xml" gives WordML.
        /// Anything not listed, including an extension without the dot, falls back to Rtf.
        /// </summary>
        private static DevExpress.XtraRichEdit.DocumentFormat GetDocumentFormatByExtension(string fileExtension)
        {
            switch (fileExtension.ToLower())
            {
                case ".rtf":
                    return DevExpress.XtraRichEdit.DocumentFormat.Rtf;
                case ".txt":
                    return DevExpress.XtraRichEdit.DocumentFormat.PlainText;
                case ".docx":
                    return DevExpress.XtraRichEdit.DocumentFormat.OpenXml;
                case ".doc":
                    return DevExpress.XtraRichEdit.DocumentFormat.Doc;
                case ".html":
                case ".htm":
                    return DevExpress.XtraRichEdit.DocumentFormat.Html;
                case ".xml":
                    return DevExpress.XtraRichEdit.DocumentFormat.WordML;
                default:
                    return DevExpress.XtraRichEdit.DocumentFormat.Rtf;
            }
        }

        #endregion

        #region Report Editor

        /// <summary>
        /// Opens the report designer modelessly with Show, so this method returns at once. result
        /// is called later, when the designer raises Closed, with the bytes from GetReportAsBytes.
        /// </summary>
        public static async Task ShowReportDesigner(byte[] content, Action<byte[]> result)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("ReportDesigner");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as ReportDesignerViewModel;
            cvm.Closed += async (s, e) =>
            {
                // The handler is async, so the callback runs only after the report bytes have been
                // produced.
                byte[] bytes = await cvm.GetReportAsBytes();
                result?.Invoke(bytes);
            };

            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Closing += (s, e) =>
            {
                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                // The layout is opened from the bytes only after the designer has initialized.
                await cvm.OpenReportFromStream(new MemoryStream(content));
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
            simpleWindow.Show();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Previews or prints a report stored as bytes. setDataSource receives the report's
        /// ObjectDataSource components so the caller can bind data first. With showPreview it opens
        /// a modal preview; otherwise it prints copies times to printerName without showing any
        /// window.
        /// </summary>
        public static async Task PrintReport(byte[] content, Func<IEnumerable<DevExpress.DataAccess.ObjectBinding.ObjectDataSource>,Task> setDataSource = null, bool showPreview = true, string printerName = "", int copies = 1, bool showRibbon = false)
        {

            if (showPreview)
            {
                ShowWaitIndicator();
                SimpleWindow simpleWindow = new SimpleWindow();
                var vm = new SimpleWindowViewModel();
                vm.Initialize("ReportPreview");
                simpleWindow.DataContext = vm;
                var cvm = vm.CurrentViewModel as ReportPreviewViewModel;
                cvm.Closed += async (s, e) =>
                {

                };

                cvm.Closing += (s, e) =>
                {
                    simpleWindow.Close();
                };

                simpleWindow.Closing += (s, e) =>
                {
                    cvm.CloseCommand?.Execute(s);
                    e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
                };



                // Loaded only finishes initialization and styling, because the report was already
                // opened below before the dialog was shown.
                simpleWindow.Loaded += async (s, e) =>
                {
                    await cvm.InitializeAsync();
                    // showRibbon switches the preview's command bar to the ribbon style; otherwise
                    // the model's own style is left in place.
                    if (showRibbon)
                        cvm.Model.CommandBarStyle = DevExpress.Xpf.DocumentViewer.CommandBarStyle.Ribbon;
                   
                    cvm.SetIsDirty(false);
                    vm.SetIsDirty(false);
                    if (DXSplashScreen.IsActive)
                    {
                        DXSplashScreen.Close();
                    }
                };
                // Opened into the preview view model before ShowDialog, so this runs before the
                // Loaded handler's InitializeAsync. The data-source hook is passed along with it.
                await cvm.OpenReportFromStream(new MemoryStream(content), setDataSource);
                simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
                simpleWindow.ShowDialog();
            }
            else
            {
                ShowWaitIndicator();
                var report = DevExpress.XtraReports.UI.XtraReport.FromStream(new MemoryStream(content), true);
                // Collects the report's ObjectDataSource components so the caller's hook can bind
                // them before printing.
                var odses = DevExpress.XtraReports.DataSourceManager.GetDataSources<DevExpress.DataAccess.ObjectBinding.ObjectDataSource>(report, false);
                if (setDataSource != null)
                    await setDataSource(odses);
                // The indicator is closed before printing, so it doesn't stay up during the print
                // jobs.
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
                // Makes one Print call per copy, so copies 3 sends three jobs and zero or a
                // negative count prints nothing. The default empty printerName is passed through
                // unchanged.
                for (int i = 0; i < copies; i++)
                    report.Print(printerName);
            }



            await Task.CompletedTask;
        }

        /// <summary>
        /// Builds report menu items from the cached "Files" list. A file qualifies when its name
        /// starts with reportDocumentType, ends with an underscore plus cultureName, belongs to
        /// fileGroupId and is active. For example, type "Invoice" and culture "en-US" match
        /// "Invoice_Standard_en-US". A null fileGroupId matches only files whose group id is also
        /// null.
        /// </summary>
        public static ObservableCollection<SimpleMenuItem> PrepareMenuItems(string reportDocumentType, Guid? fileGroupId, string cultureName)
        {
            var files = DynamicCache.Instance.Get<List<IFileDto>>("Files");
            var filtered = files.Where(w => w.FileName.StartsWith(reportDocumentType) && w.FileName.EndsWith("_" + cultureName) && w.FileGroupId == fileGroupId && w.IsActive == true).ToList();
            return PrepareMenuItems(filtered);
        }

        /// <summary>
        /// Produces one Preview and one Print item per file, with all previews first and then all
        /// prints, so two files give four items. Print keys carry a leading underscore so a file's
        /// two items don't share a key. CommandParameter tells the handler which action to run.
        /// </summary>
        public static ObservableCollection<SimpleMenuItem> PrepareMenuItems(List<IFileDto> reportDocumentTypes)
        {
            // The translated texts serve as format strings, with the file's title substituted as
            // argument {0}.
            var previewLocalization = translationSource["Preview_Menu"];
            var printLocalization = translationSource["Print_Menu"];

            List<SimpleMenuItem> previewMenuItems = reportDocumentTypes.Select(file => new SimpleMenuItem
            {
                Key = file.FileName,
                Header = string.Format(previewLocalization, file.FileTitle),
                IconURL = "fa-magnifying-glass",
                Id = file.Id,
                CommandParameter = "Preview"
            }).ToList();

            var printMenuItems = reportDocumentTypes.Select(file => new SimpleMenuItem
            {
                Key = "_" + file.FileName,
                Header = string.Format(printLocalization, file.FileTitle),
                IconURL = "fa-print",
                Id = file.Id,
                CommandParameter = "Print"
            }).ToList();

            previewMenuItems.AddRange(printMenuItems);
            return new ObservableCollection<SimpleMenuItem>(previewMenuItems);
        }

        /// <summary>
        /// Previews or prints a document source that is already built. In preview mode the source
        /// is handed to the preview model in Loaded, after initialization. Without preview only an
        /// XtraReport is printed, copies times; any other source does nothing, and no wait
        /// indicator is shown.
        /// </summary>
        public static async Task PrintReport(object documentSource, bool showPreview = true, string printerName = "", int copies = 1, bool showRibbon = false)
        {

            if (showPreview)
            {
                ShowWaitIndicator();
                SimpleWindow simpleWindow = new SimpleWindow();
                var vm = new SimpleWindowViewModel();
                vm.Initialize("ReportPreview");
                simpleWindow.DataContext = vm;
                var cvm = vm.CurrentViewModel as ReportPreviewViewModel;
                cvm.Closed += async (s, e) =>
                {

                };

                cvm.Closing += (s, e) =>
                {
                    simpleWindow.Close();
                };

                simpleWindow.Closing += (s, e) =>
                {
                    cvm.CloseCommand?.Execute(s);
                    e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
                };



                // Unlike the byte overload, the document source is assigned here inside Loaded,
                // after InitializeAsync.
                simpleWindow.Loaded += async (s, e) =>
                {
                    await cvm.InitializeAsync();
                    if (showRibbon)
                        cvm.Model.CommandBarStyle = DevExpress.Xpf.DocumentViewer.CommandBarStyle.Ribbon;
                    cvm.Model.DocumentSource = documentSource;
                    cvm.SetIsDirty(false);
                    vm.SetIsDirty(false);
                    if (DXSplashScreen.IsActive)
                        DXSplashScreen.Close();
                };
                simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
                simpleWindow.ShowDialog();
            }
            else
            {
                // The pattern match limits direct printing to XtraReport instances, using the same
                // per-copy loop as the byte overload.
                if (documentSource is DevExpress.XtraReports.UI.XtraReport report)
                {
                    for (int i = 0; i < copies; i++)
                    {
                        report.Print(printerName);
                    }

                }

            }



            await Task.CompletedTask;
        }

        #endregion

        #region Word Editor

        /// <summary>
        /// Full rich-text editor: the bytes go to the model's Source after initialization, and on
        /// close the control's RtfText is stored through SaveRtf. The bytes returned are whatever
        /// the model's Source holds when Closed is raised.
        /// </summary>
        public static async Task ShowRtfEditor(byte[] content, string fileExtension, Action<byte[]> result)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("RtfEditor");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as RtfEditorViewModel;
            cvm.Closed += (s, e) =>
            {
                byte[] contents = cvm.Model.Source.ToBytes();
                result?.Invoke(contents);
            };

            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Closing += (s, e) =>
            {
                var rtfEditors = TreeHelper.FindChildren<DevExpress.Xpf.RichEdit.RichEditControl>(simpleWindow);
                var rtfEditor = rtfEditors.FirstOrDefault();
                // Only the first RichEditControl found is read; if none exists, the model is left
                // as it was.
                if (rtfEditor is not null)
                    cvm.SaveRtf(rtfEditor.RtfText);

                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                cvm.Model.Source = new MemoryStream(content);
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions, applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }

        #endregion

        #region Spreadsheet Editor

        /// <summary>
        /// Edits spreadsheet bytes in a modal editor. The content goes to the model's Source, and
        /// the edited workbook is saved back into it when the window closes.
        /// </summary>
        public static async Task ShowSpreadsheetEditor(byte[] content, string fileExtension, Action<byte[]> result)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("SpreadsheetEditor");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as SpreadsheetEditorViewModel;
            cvm.Closed += (s, e) =>
            {
                byte[] contents = cvm.Model.Source.ToBytes();
                result?.Invoke(contents);
            };

            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Closing += (s, e) =>
            {
                var spreadsheetEditors = TreeHelper.FindChildren<DevExpress.Xpf.Spreadsheet.SpreadsheetControl>(simpleWindow);
                var spreadsheetEditor = spreadsheetEditors.FirstOrDefault();
                if (spreadsheetEditor is not null) 
                {
                    MemoryStream stream = new MemoryStream();
                    // The save format is the document's current format unless that is Undefined,
                    // in which case the configured default format is used; for example, a workbook
                    // loaded as Xlsx is saved as Xlsx.
                    DevExpress.Spreadsheet.DocumentFormat format = spreadsheetEditor.Document.Options.Save.DefaultFormat;
                    DevExpress.Spreadsheet.DocumentFormat currentFormat = spreadsheetEditor.Document.Options.Save.CurrentFormat;
                    DevExpress.Spreadsheet.DocumentFormat saveFormat = currentFormat != DevExpress.Spreadsheet.DocumentFormat.Undefined ? currentFormat : format;

                    spreadsheetEditor.Document.SaveDocument(stream, saveFormat);


                    // The saved bytes are copied into a fresh stream on the model, which the
                    // Closed handler turns back into bytes for result.
                    var xx = stream.ToBytes();

                    cvm.Model.Source = new MemoryStream(xx);

                }


                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                cvm.Model.Source = new MemoryStream(content);
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions,applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }


        /// <summary>
        /// Same flow as ShowSpreadsheetEditor, under the SpreadsheetSimpleEditor view name and view
        /// model.
        /// </summary>
        public static async Task ShowSpreadsheetSimpleEditor(byte[] content,string fileExtension, Action<byte[]> result)
        {
            ShowWaitIndicator();
            SimpleWindow simpleWindow = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            vm.Initialize("SpreadsheetSimpleEditor");
            simpleWindow.DataContext = vm;
            var cvm = vm.CurrentViewModel as SpreadsheetSimpleEditorViewModel;
            cvm.Closed += (s, e) =>
            {
                byte[] contents = cvm.Model.Source.ToBytes();
                result?.Invoke(contents);
            };

            cvm.Closing += (s, e) =>
            {
                simpleWindow.Close();
            };

            simpleWindow.Closing += (s, e) =>
            {
                var spreadsheetEditors = TreeHelper.FindChildren<DevExpress.Xpf.Spreadsheet.SpreadsheetControl>(simpleWindow);
                var spreadsheetEditor = spreadsheetEditors.FirstOrDefault();
                if (spreadsheetEditor is not null) 
                {
                    MemoryStream stream = new MemoryStream();
                    // Chooses the format the same way as the full editor: current format, or the
                    // default when the current one is Undefined.
                    DevExpress.Spreadsheet.DocumentFormat format = spreadsheetEditor.Document.Options.Save.DefaultFormat;
                    DevExpress.Spreadsheet.DocumentFormat currentFormat = spreadsheetEditor.Document.Options.Save.CurrentFormat;
                    DevExpress.Spreadsheet.DocumentFormat saveFormat = currentFormat != DevExpress.Spreadsheet.DocumentFormat.Undefined ? currentFormat : format;

                    spreadsheetEditor.Document.SaveDocument(stream, saveFormat);


                    var xx = stream.ToBytes();

                    cvm.Model.Source = new MemoryStream(xx);

                }


                cvm.CloseCommand?.Execute(s);
                e.Cancel = cvm.IsCloseCanceled.GetValueOrDefault();
            };



            simpleWindow.Loaded += async (s, e) =>
            {
                await cvm.InitializeAsync();
                cvm.Model.Source = new MemoryStream(content);
                cvm.SetIsDirty(false);
                vm.SetIsDirty(false);
                if (DXSplashScreen.IsActive)
                    DXSplashScreen.Close();
            };
            simpleWindow.SetDialogOptions(vm.CurrentViewModel.SimpleDialogOptions,applicationSettings.LayoutSize);
            simpleWindow.ShowDialog();
            await Task.CompletedTask;
        }
        #endregion


        #endregion


    }
}

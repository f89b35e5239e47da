/*
 * Backs the user settings dialog: it edits the current user record through the base add-or-edit
 * flow and, alongside it, a set of application-wide settings. The constructor resolves one keyed
 * section view model per settings area and copies theme, culture, layout, database, API key, case
 * transaction, scale and card reader values from the user settings store into fields.
 * InitializeAsync must run before the dialog is used, because it initialises and loads the
 * sections and wires the speech recognition check. Saving writes the sections and then rewrites
 * the edited top-level sections in one store write, saves the user, applies the assistant's saved
 * settings and may offer a restart.
 */
using Autofac;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using Microsoft.Extensions.Hosting;
using Microsoft.Win32;
using Obmerio.Clippy;
using Obmerio.Clippy.Wpf.ViewModels;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.ViewModels;
using Obmerio.Devices.Scale.Wpf.ViewModels;
using Obmerio.FiscalCashRegister.Abstractions;
using Obmerio.FiscalCashRegister.Wpf.ViewModels;
using Obmerio.Generic.Ai.Settings;
using Obmerio.ZalnoRen.Lite.Core;
using Obmerio.ZalnoRen.Lite.Core.Services;
using Obmerio.ZalnoRen.Lite.Core.Settings;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Wpf.Services;
using Obmerio.ZalnoRen.Wpf.ViewModels;
using Obmerio.PaymentGateway.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;
using Obmerio.Wpf.Windows;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

namespace Obmerio.ZalnoRen.Lite.Wpf.ViewModels
{
    /// <summary>
    /// Edit view model for the user record, keyed by Guid. Its Model holds the user being edited,
    /// and the extra properties here are saved to the settings store rather than to the user.
    /// </summary>
    public class UserSettingsViewModel : AddOrEditViewModel<Guid, CreateUserInput, UpdateUserInput, UserDto, IUserAppService>
    {
        /// <summary>
        /// Both managers are resolved from the host on every access, not cached, so each read goes
        /// back to the service container.
        /// </summary>
        public Obmerio.Wpf.Common.LayoutSizeManager LayoutSizeManager => Obmerio.Core.Common.HostManager.GetRequiredService<Obmerio.Wpf.Common.LayoutSizeManager>();
        public Obmerio.Core.Common.ICultureManager CultureManager => Obmerio.Core.Common.HostManager.GetRequiredService<Obmerio.Core.Common.ICultureManager>();

        /// <summary>
        /// Backing fields for the plain values below, first filled in the constructor and written
        /// back by OnSetAndSaveSettings.
        /// </summary>
        private string themeName;
        private string cultureName;
        private string layoutSizeName;
        private string googleApiKey;
        private string openAIApiKey;
        /// <summary>
        /// The fiscal register and payment editors are created directly instead of resolved by key.
        /// They are not part of the initialise, load or save sequences in this class.
        /// </summary>
        private readonly Obmerio.FiscalCashRegister.Wpf.ViewModels.FcrSettingsEditorViewModel fcrSettings;
        private readonly Obmerio.PaymentGateway.Wpf.ViewModels.PspSettingsEditorViewModel pspSettings;
        public Obmerio.FiscalCashRegister.Wpf.ViewModels.FcrSettingsEditorViewModel FcrSettings => fcrSettings;
        public Obmerio.PaymentGateway.Wpf.ViewModels.PspSettingsEditorViewModel PspSettings => pspSettings;
        /// <summary>
        /// Keyed section editors that share one life cycle: InitializeAsync, then LoadFromSettings,
        /// then SaveSettings when the user saves.
        /// </summary>
        public ISettingsViewModel AutoUpdateSettings { get; }
        public ISettingsViewModel ExportSettings { get; }
        public ISettingsViewModel ManualUpdate { get; }
        public ISettingsViewModel LoggingSettings { get; }
        public ISettingsViewModel RetailSettings { get; }
        public ISettingsViewModel InvoiceSettings { get; }
        public ISettingsViewModel CustomerSettings { get; }
        public ISettingsViewModel ReceiptSettings { get; }
        public ISettingsViewModel ProductSettings { get; }
        public ISettingsViewModel InstallmentSettings { get; }
        public ISettingsViewModel OcrSettings { get; }
        public ISettingsViewModel LayoutSettings { get; }
        public ISettingsViewModel CampaignSettings { get; }
        public ISettingsViewModel ClippySettings { get; }
        private bool pcscConnection;
        private string pcscReaderName;
        private bool scaleConnection;
        private string scaleBrand;
        /// <summary>
        /// Nullable so the bound editor can be empty. Null is written as 9600 on save.
        /// </summary>
        private int? scaleBaudRate;
        private string scalePortName;
        private string databaseName;
        /// <summary>
        /// Names from the host's database settings, captured once in the constructor. The list is
        /// not refreshed while the dialog is open.
        /// </summary>
        private IReadOnlyList<string> availableDatabases;
        private Guid? defaultCaseTransactionGroupId;
        private ClippySettingsViewModel? clippySettingsViewModel;
        private bool confirmOpenCaseTransactionOnLinkedCustomerTransactions;
        private bool isSpeechRecognitionUnavailable;
        /// <summary>
        /// Set on a worker thread during save and read afterwards by OnSaveSettings to choose
        /// between a plain notice and a restart prompt.
        /// </summary>
        private bool databaseChangeRequiresRestart;
        /// <summary>
        /// True only when the assistant uses Windows speech and that engine offers no recognition
        /// languages. The bound view can use it to warn the user.
        /// </summary>
        public bool IsSpeechRecognitionUnavailable
        {
            get => isSpeechRecognitionUnavailable;
            private set => SetProperty(ref isSpeechRecognitionUnavailable, value);
        }
        public IAsyncCommand SaveSettings { get; }
        public IAsyncCommand LoadImage { get; }
        public IAsyncCommand PcscConfig { get; }
        public IAsyncCommand ScaleConfig { get; }
        /// <summary>
        /// Each named section must be registered under its exact key; GetRequiredService with a
        /// missing key would make construction fail.
        /// </summary>
        public UserSettingsViewModel(IUserAppService dataService) : base(dataService)
        {
            fcrSettings = new Obmerio.FiscalCashRegister.Wpf.ViewModels.FcrSettingsEditorViewModel();
            pspSettings = new Obmerio.PaymentGateway.Wpf.ViewModels.PspSettingsEditorViewModel();
            AutoUpdateSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("AutoUpdateSettings");
            ExportSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("ExportSettings");
            ManualUpdate = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("ManualUpdate");
            LoggingSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("LoggingSettings");
            RetailSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("RetailSettings");
            InvoiceSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("InvoiceSettings");
            CustomerSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("CustomerSettings");
            ReceiptSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("ReceiptSettings");
            ProductSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("ProductSettings");
            InstallmentSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("InstallmentSettings");
            OcrSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("OcrSettings");
            LayoutSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("LayoutSettings");
            CampaignSettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("CampaignSettings");
            ClippySettings = Obmerio.Core.Common.HostManager.GetRequiredService<ISettingsViewModel>("ClippySettings");

            // Dialog configuration for the base edit flow: fullscreen, with 960 by 700 as the
            // given size.
            EditTitleResourceKey = "UserSettingsTitle";
            EditDialogOptions = new DialogOptions()
            {
                Size = DialogSize.Fullscreen,
                Height = 700,
                Width = 960,
            };
            // Each GetObject call passes a new default instance, so a section that is missing from
            // the store still yields an object. The null-conditional reads below also tolerate a
            // null result.
            var settings = userSettingsManager.GetObject<MainSettings>("MainSettings", new MainSettings());
            var apiSettings = userSettingsManager.GetObject<ApiSettings>("ApiSettings", new ApiSettings());
            var aiSettings = userSettingsManager.GetObject<Obmerio.Generic.Ai.Settings.AiSettings>("AiSettings", new Obmerio.Generic.Ai.Settings.AiSettings());
            themeName = settings?.ThemeName;
            cultureName = settings?.CultureName;
            layoutSizeName = settings?.LayoutSizeName;
            googleApiKey = apiSettings?.GoogleApiKey;
            // The OpenAI key is taken from the AI section first and falls back to a top-level
            // "OpenAIApiKey" value. Saving writes it only into the AI section.
            openAIApiKey = aiSettings?.OpenAIApiKey ?? userSettingsManager.GetValue<string>("OpenAIApiKey", null);
            availableDatabases = Obmerio.Core.Common.HostManager.GetAllDatabaseSettings().Select(s => s.name).ToList();
            databaseName = settings?.DatabaseName;
            // A blank stored name selects the first available database, so with stored "" and
            // available ["A", "B"] the dialog shows "A". With no databases configured, the name
            // stays blank.
            if (string.IsNullOrWhiteSpace(databaseName) && availableDatabases.Count > 0)
                databaseName = availableDatabases[0];
            var caseTransactionSettings = userSettingsManager.GetObject<Obmerio.ZalnoRen.Lite.Core.Settings.CaseTransactionSettings>("CaseTransactionSettings", new Obmerio.ZalnoRen.Lite.Core.Settings.CaseTransactionSettings());
            var scaleSettings = userSettingsManager.GetObject<Obmerio.Devices.Scale.Settings.ScaleSettings>("ScaleSettings", new Obmerio.Devices.Scale.Settings.ScaleSettings());
            var pcscSettings = userSettingsManager.GetObject<Obmerio.ZalnoRen.Lite.Core.Settings.PcscSettings>("PcscSettings", new Obmerio.ZalnoRen.Lite.Core.Settings.PcscSettings());
            // An empty Guid is shown as no selection: Guid.Empty becomes null. A stored null also
            // stays null, because null is not equal to Guid.Empty.
            defaultCaseTransactionGroupId = caseTransactionSettings?.DefaultCaseTransactionGroupId == Guid.Empty ? (Guid?)null : caseTransactionSettings?.DefaultCaseTransactionGroupId;
            confirmOpenCaseTransactionOnLinkedCustomerTransactions = caseTransactionSettings?.ConfirmOpenCaseTransactionOnLinkedCustomerTransactions ?? false;
            pcscConnection = pcscSettings?.PcscConnection ?? false;
            pcscReaderName = pcscSettings?.PcscReaderName;
            scaleConnection = scaleSettings?.ScaleConnection ?? false;
            scaleBrand = scaleSettings?.ScaleBrand;
            // A missing or zero baud rate is shown as 9600. A stored 19200 passes through
            // unchanged.
            var savedBaudRate = scaleSettings?.ScaleBaudRate ?? 0;
            scaleBaudRate = savedBaudRate == 0 ? 9600 : savedBaudRate;
            scalePortName = scaleSettings?.ScalePortName;
            // Opening the image and device dialogs is exposed as async commands so the view can
            // bind to them.
            SaveSettings = new AsyncCommand(OnSaveSettings);
            LoadImage = new AsyncCommand(OnLoadImage);
            PcscConfig = new AsyncCommand(OnPcscConfig);
            ScaleConfig = new AsyncCommand(OnScaleConfig);
        }

        /// <summary>
        /// Initialises every section concurrently, then loads them one after another, then runs the
        /// base initialisation last.
        /// </summary>
        public override async Task InitializeAsync()
        {
            // The speech availability logic needs the concrete Clippy view model, so a different
            // registration fails here before any section is initialised.
            if (ClippySettings is not ClippySettingsViewModel loadedClippySettingsViewModel)
                throw new InvalidOperationException("The Clippy settings view model is not registered.");

            await Task.WhenAll(
                  AutoUpdateSettings.InitializeAsync()
                , ManualUpdate.InitializeAsync()
                , ExportSettings.InitializeAsync()
                , LoggingSettings.InitializeAsync()
                , RetailSettings.InitializeAsync()
                , InvoiceSettings.InitializeAsync()
                , CustomerSettings.InitializeAsync()
                , ReceiptSettings.InitializeAsync()
                , ProductSettings.InitializeAsync()
                , InstallmentSettings.InitializeAsync()
                , OcrSettings.InitializeAsync()
                , LayoutSettings.InitializeAsync()
                , CampaignSettings.InitializeAsync()
                , ClippySettings.InitializeAsync()
            );

            // Re-initialising with a new Clippy instance first unhooks the old model's handler, so
            // events from the previous model stop updating the flag. With the same instance,
            // nothing is hooked again, which avoids running the handler twice for one change.
            if (!ReferenceEquals(clippySettingsViewModel, loadedClippySettingsViewModel))
            {
                if (clippySettingsViewModel is not null)
                    clippySettingsViewModel.Model.PropertyChanged -= OnClippySettingsModelPropertyChanged;

                clippySettingsViewModel = loadedClippySettingsViewModel;
                clippySettingsViewModel.Model.PropertyChanged += OnClippySettingsModelPropertyChanged;
            }
            // Loading happens only after all InitializeAsync tasks have finished, so no section
            // loads while another is still initialising.
            AutoUpdateSettings.LoadFromSettings();

            ManualUpdate.LoadFromSettings();
            ExportSettings.LoadFromSettings();
            LoggingSettings.LoadFromSettings();
            RetailSettings.LoadFromSettings();
            InvoiceSettings.LoadFromSettings();
            CustomerSettings.LoadFromSettings();
            ReceiptSettings.LoadFromSettings();
            ProductSettings.LoadFromSettings();
            InstallmentSettings.LoadFromSettings();
            OcrSettings.LoadFromSettings();
            LayoutSettings.LoadFromSettings();
            CampaignSettings.LoadFromSettings();
            ClippySettings.LoadFromSettings();
            // Called after the Clippy section has loaded, so the flag reflects the stored engine
            // and its available languages.
            UpdateSpeechRecognitionAvailability();

            await base.InitializeAsync();
        }

        /// <summary>
        /// Only a change of the speech recognition engine re-evaluates the flag. Other property
        /// changes on the Clippy model are ignored.
        /// </summary>
        private void OnClippySettingsModelPropertyChanged(
            object? sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ClippySettingsModel.SpeechRecognitionEngine))
                UpdateSpeechRecognitionAvailability();
        }

        private void UpdateSpeechRecognitionAvailability()
        {
            // A null view model gives false. For example, with the Windows speech engine and zero
            // available languages the flag is true, while any other engine gives false whatever
            // the language count.
            IsSpeechRecognitionUnavailable = clippySettingsViewModel is not null && clippySettingsViewModel.Model.SpeechRecognitionEngine == ClippySpeechRecognitionEngine.WindowsSpeech && clippySettingsViewModel.AvailableSpeechRecognitionLanguages.Count == 0;
        }

        /// <summary>
        /// Reads the whole chosen file into the user's picture bytes. If the dialog is cancelled,
        /// the picture is left unchanged.
        /// </summary>
        public async Task OnLoadImage()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                RestoreDirectory = true,
            };
            if (openFileDialog.ShowDialog() is true)
            {
                // The file length is cast to int, so the read assumes a file smaller than 2 GB.
                var filePath = new FileInfo(openFileDialog.FileName).FullName;
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                byte[] img = br.ReadBytes((int)fs.Length);
                br.Close();
                fs.Close();
                // Only the in-memory model is changed here. The picture is persisted when the user
                // record is saved.
                Model.UserPicture = img;
            }
            await Task.CompletedTask;
        }

        /// <summary>
        /// The order matters. Settings are written first, then the user is saved, then the
        /// assistant reapplies the stored settings, and only then is the dialog closed and the
        /// outcome reported.
        /// </summary>
        private async Task OnSaveSettings()
        {
            IsLoading = true;

            // This await also computes databaseChangeRequiresRestart, which is read further down
            // in this method.
            await OnSetAndSaveSettings();
            await OnSave("x");
            // Runs after the settings write, so the assistant picks up the values just stored.
            await HostManager.GetRequiredService<IClippyAssistantService>().ApplySavedSettingsAsync();
            IsLoading = false;
            await OnClosing(new System.ComponentModel.CancelEventArgs(false));
            // Each localised text falls back to a built-in Turkish string when L is null or
            // returns null for the key.
            var title = L?["Settings_SavedTitle"] ?? "Ayarlar kaydedildi";
            // A database change is applied only on restart. Without a change, a simple
            // confirmation is shown and the method ends.
            if (!databaseChangeRequiresRestart)
            {
                Msg.Alert(title, L?["Settings_SavedMessage"] ?? "Ayarlar başarıyla kaydedildi.");
                return;
            }

            var message = L?["Settings_RestartForDatabaseChangePrompt"] ?? "Veritabanı değişikliğinin uygulanması için uygulamayı yeniden başlatalım mı?";
            // When the user declines, nothing more happens: the new database name is already
            // stored and takes effect on the next start.
            Msg.Confirm(title, message, async (_, e) =>
            {
                if (e.DialogResult != true)
                    return;

                // The assistant is stopped before a second instance is started from the
                // application's assembly location and the current one shuts down.
                await HostManager.GetRequiredService<IClippyAssistantService>().StopAsync();
                Process.Start(System.Windows.Application.ResourceAssembly.Location);
                System.Windows.Application.Current.Shutdown();
            });
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the section saves and the store rewrite stay off the UI
        /// thread.
        /// </summary>
        private Task OnSetAndSaveSettings()
        {
            return Task.Run(() =>
            {
                AutoUpdateSettings.SaveSettings();

                ExportSettings.SaveSettings();
                LoggingSettings.SaveSettings();
                RetailSettings.SaveSettings();
                InvoiceSettings.SaveSettings();
                CustomerSettings.SaveSettings();
                ReceiptSettings.SaveSettings();
                ProductSettings.SaveSettings();
                InstallmentSettings.SaveSettings();
                OcrSettings.SaveSettings();
                LayoutSettings.SaveSettings();
                CampaignSettings.SaveSettings();
                ClippySettings.SaveSettings();

                // The store is loaded only after the section saves above have run. If they write
                // to the same store, loading earlier would make the single write at the end start
                // from an older copy.
                var jsonObject = userSettingsManager.LoadSettings();
                // The previous name is read from the store before this method overwrites it. The
                // comparison is ordinal, so "Main" and "main" count as a change.
                var previousDatabaseName = userSettingsManager.GetObject<MainSettings>("MainSettings", new MainSettings())?.DatabaseName;
                databaseChangeRequiresRestart = !string.Equals(
                    previousDatabaseName,
                    databaseName,
                    StringComparison.Ordinal);
                // Each section is read back from the store and only the fields edited here are set
                // on it. Stored fields this dialog doesn't expose keep their values when the
                // section node is replaced.
                var mainSettings = userSettingsManager.GetObject<MainSettings>("MainSettings", new MainSettings());
                mainSettings.ThemeName = themeName;
                mainSettings.CultureName = cultureName;
                mainSettings.LayoutSizeName = layoutSizeName;
                mainSettings.DatabaseName = databaseName;
                jsonObject["MainSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(mainSettings);
                var apiSettings = userSettingsManager.GetObject<ApiSettings>("ApiSettings", new ApiSettings());
                apiSettings.GoogleApiKey = googleApiKey;
                jsonObject["ApiSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(apiSettings);
                var aiSettings = userSettingsManager.GetObject<Obmerio.Generic.Ai.Settings.AiSettings>("AiSettings", new Obmerio.Generic.Ai.Settings.AiSettings());
                aiSettings.OpenAIApiKey = openAIApiKey;
                jsonObject["AiSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(aiSettings);
                var caseTransactionSettings = userSettingsManager.GetObject<Obmerio.ZalnoRen.Lite.Core.Settings.CaseTransactionSettings>("CaseTransactionSettings", new Obmerio.ZalnoRen.Lite.Core.Settings.CaseTransactionSettings());
                caseTransactionSettings.DefaultCaseTransactionGroupId = defaultCaseTransactionGroupId;
                caseTransactionSettings.ConfirmOpenCaseTransactionOnLinkedCustomerTransactions = confirmOpenCaseTransactionOnLinkedCustomerTransactions;
                jsonObject["CaseTransactionSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(caseTransactionSettings);
                var scaleSettings = userSettingsManager.GetObject<Obmerio.Devices.Scale.Settings.ScaleSettings>("ScaleSettings", new Obmerio.Devices.Scale.Settings.ScaleSettings());
                scaleSettings.ScaleConnection = scaleConnection;
                scaleSettings.ScaleBrand = scaleBrand;
                // Mirrors the constructor default: an empty baud rate is stored as 9600.
                scaleSettings.ScaleBaudRate = scaleBaudRate ?? 9600;
                scaleSettings.ScalePortName = scalePortName;
                jsonObject["ScaleSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(scaleSettings);
                var pcscSettings = userSettingsManager.GetObject<Obmerio.ZalnoRen.Lite.Core.Settings.PcscSettings>("PcscSettings", new Obmerio.ZalnoRen.Lite.Core.Settings.PcscSettings());
                pcscSettings.PcscConnection = pcscConnection;
                pcscSettings.PcscReaderName = pcscReaderName;
                jsonObject["PcscSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(pcscSettings);
                // One write persists all of the replaced section nodes together.
                userSettingsManager.SaveSettings(jsonObject);
            });
        }

        public string GoogleApiKey
        {
            get => googleApiKey;
            set => SetProperty(ref googleApiKey, value);
        }

        public string OpenAIApiKey
        {
            get => openAIApiKey;
            set => SetProperty(ref openAIApiKey, value);
        }

        /// <summary>
        /// Read-only source for the database picker. DatabaseName is meant to be one of these
        /// names.
        /// </summary>
        public IReadOnlyList<string> AvailableDatabases => availableDatabases;

        /// <summary>
        /// Changing this only stages the new name. OnSetAndSaveSettings detects the change and
        /// OnSaveSettings offers the restart.
        /// </summary>
        public string DatabaseName
        {
            get => databaseName;
            set => SetProperty(ref databaseName, value);
        }

        public Guid? DefaultCaseTransactionGroupId
        {
            get => defaultCaseTransactionGroupId;
            set => SetProperty(ref defaultCaseTransactionGroupId, value);
        }

        public bool ConfirmOpenCaseTransactionOnLinkedCustomerTransactions
        {
            get => confirmOpenCaseTransactionOnLinkedCustomerTransactions;
            set => SetProperty(ref confirmOpenCaseTransactionOnLinkedCustomerTransactions, value);
        }

        /// <summary>
        /// Applies the theme immediately, even when the value is unchanged, and marks the view
        /// model as loading while the theme switches.
        /// </summary>
        public string ThemeName
        {
            get => themeName;
            set
            {
                IsLoading = true;
                SetProperty(ref themeName, value);

               ApplicationThemeHelper.ApplicationThemeName = value;
                IsLoading = false;
            }
        }
        /// <summary>
        /// The culture is switched before the field is updated, and only when the name actually
        /// differs.
        /// </summary>
        public string CultureName
        {
            get => cultureName;
            set
            {
                if (cultureName != value)
                {
                    CultureManager.ChangeCulture(value);
                    SetProperty(ref cultureName, value);
                }
            }
        }

        /// <summary>
        /// Same pattern as CultureName: the layout size is applied live first, and only for a
        /// different name.
        /// </summary>
        public string LayoutSizeName
        {
            get => layoutSizeName;
            set
            {
                if (layoutSizeName != value)
                {
                    LayoutSizeManager.ChangeLayoutSize(value);
                    SetProperty(ref layoutSizeName, value);
                }
            }
        }
        public bool PcscConnection
        {
            get => pcscConnection;
            set => SetProperty(ref pcscConnection, value);
        }

        public string PcscReaderName
        {
            get => pcscReaderName;
            set => SetProperty(ref pcscReaderName, value);
        }

        /// <summary>
        /// Opens the card reader monitor in a modal window. Only the reader chosen there flows back
        /// into PcscReaderName.
        /// </summary>
        public async Task OnPcscConfig()
        {
            var window = new SimpleWindow();
            var viewModel = new SimpleWindowViewModel();
            window.DataContext = viewModel;
            // The window's current view model is chosen by the name "PcscMonitor" and must be a
            // PcscMonitorViewModel.
            viewModel.Initialize("PcscMonitor");
            var cvm = viewModel.CurrentViewModel as PcscMonitorViewModel;
            cvm.Closing += (s, e) =>
            {
                window.Close();
            };
            // Saving in the monitor copies only the selected reader's name. PcscConnection is left
            // as it was.
            cvm.SaveConfigEvent += (s, e) =>
            {
                PcscReaderName = cvm.SelectedReader.Name;
            };

            window.SetDialogOptions(cvm.SimpleDialogOptions, ApplicationSettings.LayoutSize);

            // Dirty flags are cleared after setup, so the freshly prepared monitor doesn't count
            // as having unsaved edits.
            cvm.SetIsDirty(false);
            viewModel.SetIsDirty(false);
            // ShowDialog blocks until the monitor closes. The await only satisfies the async
            // command signature.
            window.ShowDialog();
            await Task.CompletedTask;
        }

        public bool ScaleConnection
        {
            get => scaleConnection;
            set => SetProperty(ref scaleConnection, value);
        }
        public string ScaleBrand
        {
            get => scaleBrand;
            set => SetProperty(ref scaleBrand, value);
        }
        public int? ScaleBaudRate
        {
            get => scaleBaudRate;
            set => SetProperty(ref scaleBaudRate, value);
        }
        public string ScalePortName
        {
            get => scalePortName;
            set => SetProperty(ref scalePortName, value);
        }

        /// <summary>
        /// Opens the weighing monitor pre-filled with the current scale values and copies brand,
        /// baud rate and port back when it saves.
        /// </summary>
        public async Task OnScaleConfig()
        {
            var mainView = new SimpleWindow();
            var viewModel = new SimpleWindowViewModel();
            mainView.DataContext = viewModel;
            viewModel.Initialize("WeightMonitor");
            var cvm = viewModel.CurrentViewModel as WeightMonitorViewModel;
            cvm.Closing += (s, e) =>
            {
                mainView.Close();
            };

            // The handlers are attached before the model is seeded below. Seeding only sets the
            // monitor's own model and doesn't raise the save event.
            cvm.SaveConfigEvent += (s, e) =>
            {
                ScaleBrand = cvm.Model.SelectedScaleBrand;
                ScaleBaudRate = cvm.Model.SelectedBaudRate;
                ScalePortName = cvm.Model.SelectedComPort;
            };
            mainView.SetDialogOptions(cvm.SimpleDialogOptions, ApplicationSettings.LayoutSize);

            // A null baud rate is shown in the monitor as 9600, the same default used elsewhere in
            // this class.
            cvm.Model.SelectedScaleBrand = ScaleBrand;
            cvm.Model.SelectedBaudRate = ScaleBaudRate ?? 9600;
            cvm.Model.SelectedComPort = ScalePortName;

            // Cleared after seeding, so the pre-filled values aren't treated as user edits in the
            // monitor.
            cvm.SetIsDirty(false);
            viewModel.SetIsDirty(false);
            mainView.ShowDialog();
            await Task.CompletedTask;
        }
    }
}

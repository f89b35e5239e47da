/*
 * Manages an on-screen assistant character attached to a WPF window: it loads the persisted
 * assistant settings, creates, shows, hides and positions the character, saves its position after
 * a short debounce, speaks notifications through it, and runs speech recognition whose recognized
 * phrases become app commands. StartAsync sets the owner window and the location save timer, so it
 * is expected before the other calls; ApplySavedSettingsAsync re-applies settings and restarts
 * recognition; StopAsync saves and tears everything down. Shared state includes a generation
 * counter that every start, stop and close increments. Each async step captures the counter and,
 * after awaiting or being deferred to the dispatcher, gives up if the value has moved on.
 * Recognized commands and recognizer errors arrive as character events, are re-checked on the
 * owner's dispatcher, and are then handled there or forwarded to the main view model.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Threading;
using Obmerio.Clippy;
using Obmerio.Clippy.Wpf;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Wpf.ViewModels;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.Wpf.Services;

public sealed class ClippyAssistantService : IClippyAssistantService
{
    /// <summary>
    /// Debounce interval for saving the position: every move restarts the timer, so settings are
    /// written once, 300 ms after the last move.
    /// </summary>
    private static readonly TimeSpan LocationSaveDelay = TimeSpan.FromMilliseconds(300);
    /// <summary>
    /// Stored separately from the settings object so the first run can force the assistant visible
    /// exactly once.
    /// </summary>
    private const string VisibilityInitializedSettingName = "ClippyVisibilityInitialized";
    private const string HelpCommand = "Help";
    private const string HideCommand = "HideAssistant";
    private const string ShowCommand = "ShowAssistant";
    private const string TellTimeCommand = "TellTime";
    private const string UserSettingsCommand = "UserSettings";
    private const string OptionsCommand = "Options";
    private const string CustomersCommand = "Customers";
    private const string ProductsCommand = "Products";
    private const string ExitCommand = "Exit";
    /// <summary>
    /// Character size and margin used by ResolveLocation to place the default position at the
    /// owner's bottom-right corner.
    /// </summary>
    private const double CharacterWidth = 124;
    private const double CharacterHeight = 93;
    private const double CharacterMargin = 16;

    private readonly IUserSettingsManager userSettingsManager;
    private readonly ITranslationSource translationSource;
    /// <summary>
    /// Current settings model, replaced by ApplySavedSettingsAsync and passed to the character
    /// constructor; location handlers mutate it and SaveSettings persists it.
    /// </summary>
    private ClippySettingsModel settings = new();
    private ClippyCharacter? character;
    private System.Windows.Window? owner;
    private System.Windows.Threading.DispatcherTimer? locationSaveTimer;
    /// <summary>
    /// The character and options the running recognizer was started with; both are null while no
    /// recognizer is running.
    /// </summary>
    private ClippyCharacter? speechRecognitionCharacter;
    private ClippySpeechRecognitionOptions? speechRecognitionOptions;
    /// <summary>
    /// Generation counter: each lifecycle operation increments it and later compares its captured
    /// value, so superseded operations stop touching fields or recognizers.
    /// </summary>
    private long speechRecognitionGeneration;
    /// <summary>
    /// Suppresses repeated warnings until a successful recognizer start clears it.
    /// </summary>
    private bool speechRecognitionWarningShown;
    /// <summary>
    /// Set while the exit confirmation box is open so a repeated exit phrase does not stack a
    /// second box.
    /// </summary>
    private bool exitConfirmationOpen;

    public ClippyAssistantService(IUserSettingsManager userSettingsManager, ITranslationSource translationSource)
    {
        this.userSettingsManager = userSettingsManager;
        this.translationSource = translationSource;
    }

    /// <summary>
    /// Throws on a null owner. The timer is created only once and bound to the owner's dispatcher
    /// at Background priority; a later call replaces the owner but keeps that timer.
    /// </summary>
    public async Task StartAsync(System.Windows.Window owner)
    {
        this.owner = owner ?? throw new ArgumentNullException(nameof(owner));
        if (locationSaveTimer is null)
        {
            locationSaveTimer = new System.Windows.Threading.DispatcherTimer(
                System.Windows.Threading.DispatcherPriority.Background,
                owner.Dispatcher)
            {
                Interval = LocationSaveDelay
            };
            locationSaveTimer.Tick += OnLocationSaveTimerTick;
        }

        // Loads and applies the stored settings, which also starts speech recognition when it is
        // enabled.
        await ApplySavedSettingsAsync();
    }

    /// <summary>
    /// Reads the stored settings and brings the character, its position, speech and recognizer in
    /// line with them.
    /// </summary>
    public async Task ApplySavedSettingsAsync()
    {
        const string storageName = "ClippySettingsModel";
        // Falls back to a fresh default model when nothing is stored or the stored value is null.
        settings = userSettingsManager.GetObject<ClippySettingsModel>(storageName, new ClippySettingsModel()) ?? new ClippySettingsModel();
        // The flag is written only on the first run, so a user who later hides the assistant stays
        // hidden after restarts.
        if (!userSettingsManager.GetValue(VisibilityInitializedSettingName, false))
        {
            settings.IsVisible = true;
            userSettingsManager.SetObject(storageName, settings);
            userSettingsManager.SetValue(VisibilityInitializedSettingName, true);
        }

        // With the character hidden and recognition off, nothing is needed: the recognizer stops,
        // and the character closes only if no newer operation began during the await. When
        // recognition is on, a hidden character is kept so it can keep listening.
        if (!settings.IsVisible && !settings.IsSpeechRecognitionEnabled)
        {
            var stopVersion = Interlocked.Increment(ref speechRecognitionGeneration);
            await StopSpeechRecognitionAsync(stopVersion);
            if (IsCurrentSpeechRecognitionOperation(stopVersion))
                CloseCharacter();
            return;
        }

        // An existing character is reused and given the new settings instead of being recreated.
        if (character is null)
            character = CreateCharacter();
        else
            character.ApplySettings(settings);
        // The resolved point is written back, so a computed default position is persisted by the
        // next save.
        var point = ResolveLocation(settings.Location);
        settings.Location = new ClippyLocation(point.X, point.Y);
        character.SpeechLanguage = ResolveSpeechLanguage(character, settings);
        character.IsSpeechEnabled = settings.IsSpeechEnabled;
        if (settings.IsVisible)
            character.Show();
        else if (!settings.IsVisible)
            character.Hide();
        // The position is applied after Show or Hide has run.
        character.Location = point;
        // Runs last, so recognition uses the character and settings applied above.
        await UpdateSpeechRecognitionAsync();
    }

    /// <summary>
    /// Returns false when there is no owner dispatcher or it is shutting down. Calls from another
    /// thread are marshalled synchronously with Invoke, and the result of the UI-thread run is
    /// returned.
    /// </summary>
    public bool TryShowNotification(MessageEventArgs message)
    {
        ArgumentNullException.ThrowIfNull(message);
        var o = owner?.Dispatcher;
        if (o is null || o.HasShutdownStarted || o.HasShutdownFinished) return false;
        if (!o.CheckAccess()) return o.Invoke(() => TryShowNotification(message));
        // Skips the message when there is no character, the assistant is hidden, notifications are
        // off, the message is a question, Closed is set on it, or its text is blank.
        if (character is null || !settings.IsVisible || !settings.IsNotificationDisplayEnabled ||
            message.MessageType == MessageTypes.Question || message.Closed is not null ||
            string.IsNullOrWhiteSpace(message.Message)) return false;
        // The message is spoken only when general speech and notification speech are both on. The
        // original flag is restored in finally even if Say throws.
        var originalSpeechState = character.IsSpeechEnabled; character.IsSpeechEnabled = originalSpeechState && settings.IsNotificationSpeechEnabled;
        try { character.Say(message.Message, TimeSpan.FromSeconds(8)); } finally { character.IsSpeechEnabled = originalSpeechState; }
        return true;
    }

    /// <summary>
    /// Saves first, while the character and its position still exist. The owner, timer and
    /// character are released in finally only if no newer operation started while the recognizer
    /// was stopping.
    /// </summary>
    public async Task StopAsync()
    {
        var version = Interlocked.Increment(ref speechRecognitionGeneration);
        SaveSettings();
        try
        {
            await StopSpeechRecognitionAsync(version);
        }
        finally
        {
            if (IsCurrentSpeechRecognitionOperation(version))
            {
                CloseCharacter();
                locationSaveTimer?.Stop();
                locationSaveTimer = null;
                owner = null;
            }
        }
    }

    /// <summary>
    /// Always stops the current recognizer first, then decides whether to start a new one for the
    /// current settings and UI culture.
    /// </summary>
    private async Task UpdateSpeechRecognitionAsync()
    {
        var generation = Interlocked.Increment(ref speechRecognitionGeneration);
        await StopSpeechRecognitionAsync(generation);
        if (!IsCurrentSpeechRecognitionOperation(generation)) return;

        if (!settings.IsSpeechRecognitionEnabled ||
            character is null)
        {
            return;
        }

        // Phrase lists are chosen by the prefix of the current UI culture name.
        var commands = CreateSpeechCommands(CultureInfo.CurrentUICulture.Name);
        if (commands.Count == 0)
        {
            ShowSpeechRecognitionWarning("Clippy_SpeechRecognitionCommandsRequired");
            return;
        }

        // The available languages depend on the engine selected in the settings.
        var languages = ClippySpeechRecognitionProvider.GetAvailableLanguages(settings.SpeechRecognitionEngine);
        if (languages.Count == 0)
        {
            ShowSpeechRecognitionWarning("Clippy_SpeechRecognitionLanguagesRequired");
            return;
        }

        // Picks a language by the fallback order described at ResolveSpeechRecognitionLanguage.
        var language = ResolveSpeechRecognitionLanguage(languages, CultureInfo.CurrentUICulture.Name);
        // Options are built from the settings plus the resolved language; this is the set compared
        // by IsSameSpeechRecognitionConfiguration.
        var requestedOptions = new ClippySpeechRecognitionOptions
        {
            Engine = settings.SpeechRecognitionEngine,
            CultureName = language.CultureName,
            MicrophoneDeviceNumber = settings.MicrophoneDeviceNumber,
            AzureRegion = settings.SpeechRecognitionAzureRegion,
            VoskModelPath = settings.SpeechRecognitionVoskModelPath
        };

        if (speechRecognitionCharacter is not null &&
            speechRecognitionOptions is not null &&
            IsSameSpeechRecognitionConfiguration(speechRecognitionOptions, requestedOptions))
        {
            return;
        }

        try
        {
            // If a newer operation began while starting, the new recognizer is stopped right away,
            // because these fields will not record it and nothing else would stop it later.
            await character.StartSpeechRecognitionAsync(commands, requestedOptions);
            if (!IsCurrentSpeechRecognitionOperation(generation))
            {
                await character.StopSpeechRecognitionAsync();
                return;
            }
            // A successful start clears the warning flag, so the next failure is reported again.
            speechRecognitionWarningShown = false;
            speechRecognitionCharacter = character;
            speechRecognitionOptions = requestedOptions;
        }
        catch (Exception ex) when (IsSpeechRecognitionUnavailable(ex))
        {
            // Only exceptions that IsSpeechRecognitionUnavailable accepts reach here; any other
            // exception propagates to the caller of ApplySavedSettingsAsync.
            if (!IsCurrentSpeechRecognitionOperation(generation)) return;
            speechRecognitionCharacter = null;
            speechRecognitionOptions = null;
            ShowSpeechRecognitionWarning("Clippy_SpeechRecognitionUnavailable", ex.Message);
        }
    }

    /// <summary>
    /// Treats the listed exception types, their subclasses and audio device errors as recognition
    /// being unavailable, which turns them into a warning instead of a crash.
    /// </summary>
    private static bool IsSpeechRecognitionUnavailable(Exception exception) =>
        exception is InvalidOperationException or
            PlatformNotSupportedException or
            UnauthorizedAccessException or
            COMException or
            ArgumentException or
            IOException or
            HttpRequestException or
            DllNotFoundException or
            OperationCanceledException or
            TimeoutException ||
        IsAudioDeviceException(exception);

    /// <summary>
    /// Walks the exception's type and its base types comparing full names, so subclasses also match
    /// and no compile-time reference to that type is needed.
    /// </summary>
    private static bool IsAudioDeviceException(Exception exception)
    {
        for (var type = exception.GetType(); type is not null; type = type.BaseType)
        {
            if (string.Equals(type.FullName, "NAudio.MmException", StringComparison.Ordinal))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Fallback order: the requested culture, the current UI culture, tr-TR, en-US, then the first
    /// entry. The list must not be empty, because languages[0] would throw; the caller checks this
    /// first.
    /// </summary>
    private static ClippySpeechRecognitionLanguage ResolveSpeechRecognitionLanguage(
        IReadOnlyList<ClippySpeechRecognitionLanguage> languages,
        string requestedCulture) =>
        FindLanguage(languages, requestedCulture) ??
        FindLanguage(languages, CultureInfo.CurrentUICulture.Name) ??
        FindLanguage(languages, "tr-TR") ??
        FindLanguage(languages, "en-US") ??
        languages[0];

    /// <summary>
    /// Matches culture names case-insensitively and returns null when none matches.
    /// </summary>
    private static ClippySpeechRecognitionLanguage? FindLanguage(
        IReadOnlyList<ClippySpeechRecognitionLanguage> languages,
        string cultureName) =>
        languages.FirstOrDefault(language =>
            string.Equals(language.CultureName, cultureName, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Prefixes are checked in order and ignore case, so "de-AT" gets the German list. Any other
    /// name, including an empty invariant name or "en-GB", gets the English list. Every list maps
    /// the same nine command names to two or three phrases.
    /// </summary>
    private static IReadOnlyList<ClippySpeechCommand> CreateSpeechCommands(string cultureName)
    {
        if (cultureName.StartsWith("tr", StringComparison.OrdinalIgnoreCase))
        {
            return
            [
                new(HelpCommand, ["yardım", "yardım et", "ne yapabilirsin"]),
                new(HideCommand, ["asistanı gizle", "clippy gizle"]),
                new(ShowCommand, ["asistanı göster", "clippy göster"]),
                new(TellTimeCommand, ["saat kaç", "saati söyle"]),
                new(UserSettingsCommand, ["ayarlar ekranı", "ayarları aç"]),
                new(OptionsCommand, ["seçenekler ekranı", "seçenekleri aç"]),
                new(CustomersCommand, ["müşteri listesi", "müşterileri aç"]),
                new(ProductsCommand, ["ürün listesi", "ürünleri aç"]),
                new(ExitCommand, ["uygulamayı kapat", "programı kapat"])
            ];
        }

        if (cultureName.StartsWith("az", StringComparison.OrdinalIgnoreCase))
        {
            return
            [
                new(HelpCommand, ["kömək", "kömək et", "nə edə bilərsən"]),
                new(HideCommand, ["köməkçini gizlət", "clippy gizlət"]),
                new(ShowCommand, ["köməkçini göstər", "clippy göstər"]),
                new(TellTimeCommand, ["saat neçədir", "saatı de"]),
                new(UserSettingsCommand, ["ayarlar ekranını aç", "ayarları aç"]),
                new(OptionsCommand, ["seçimlər ekranını aç", "seçimləri aç"]),
                new(CustomersCommand, ["müştəri siyahısını aç", "müştəriləri aç"]),
                new(ProductsCommand, ["məhsul siyahısını aç", "məhsulları aç"]),
                new(ExitCommand, ["tətbiqi bağla", "proqramı bağla"])
            ];
        }

        if (cultureName.StartsWith("ar", StringComparison.OrdinalIgnoreCase))
        {
            return
            [
                new(HelpCommand, ["مساعدة", "ماذا يمكنك أن تفعل"]),
                new(HideCommand, ["أخف المساعد", "أخف كليبي"]),
                new(ShowCommand, ["أظهر المساعد", "أظهر كليبي"]),
                new(TellTimeCommand, ["كم الساعة", "أخبرني بالوقت"]),
                new(UserSettingsCommand, ["افتح إعدادات المستخدم", "افتح الإعدادات"]),
                new(OptionsCommand, ["افتح شاشة الخيارات", "افتح الخيارات"]),
                new(CustomersCommand, ["افتح قائمة العملاء", "اعرض العملاء"]),
                new(ProductsCommand, ["افتح قائمة المنتجات", "اعرض المنتجات"]),
                new(ExitCommand, ["أغلق التطبيق", "اخرج من التطبيق"])
            ];
        }

        if (cultureName.StartsWith("de", StringComparison.OrdinalIgnoreCase))
        {
            return
            [
                new(HelpCommand, ["hilfe", "was kannst du tun"]),
                new(HideCommand, ["assistent ausblenden", "clippy ausblenden"]),
                new(ShowCommand, ["assistent anzeigen", "clippy anzeigen"]),
                new(TellTimeCommand, ["wie spät ist es", "sag mir die uhrzeit"]),
                new(UserSettingsCommand, ["benutzereinstellungen öffnen", "einstellungen öffnen"]),
                new(OptionsCommand, ["optionen öffnen", "optionsfenster öffnen"]),
                new(CustomersCommand, ["kundenliste öffnen", "kunden anzeigen"]),
                new(ProductsCommand, ["produktliste öffnen", "produkte anzeigen"]),
                new(ExitCommand, ["anwendung schließen", "programm beenden"])
            ];
        }

        if (cultureName.StartsWith("fr", StringComparison.OrdinalIgnoreCase))
        {
            return
            [
                new(HelpCommand, ["aide", "que peux-tu faire"]),
                new(HideCommand, ["masquer l'assistant", "masquer clippy"]),
                new(ShowCommand, ["afficher l'assistant", "afficher clippy"]),
                new(TellTimeCommand, ["quelle heure est-il", "donne-moi l'heure"]),
                new(UserSettingsCommand, ["ouvrir les paramètres utilisateur", "ouvrir les paramètres"]),
                new(OptionsCommand, ["ouvrir les options", "afficher les options"]),
                new(CustomersCommand, ["ouvrir la liste des clients", "afficher les clients"]),
                new(ProductsCommand, ["ouvrir la liste des produits", "afficher les produits"]),
                new(ExitCommand, ["fermer l'application", "quitter l'application"])
            ];
        }

        if (cultureName.StartsWith("es", StringComparison.OrdinalIgnoreCase))
        {
            return
            [
                new(HelpCommand, ["ayuda", "que puedes hacer"]),
                new(HideCommand, ["ocultar asistente", "ocultar clippy"]),
                new(ShowCommand, ["mostrar asistente", "mostrar clippy"]),
                new(TellTimeCommand, ["qué hora es", "dime la hora"]),
                new(UserSettingsCommand, ["abrir ajustes de usuario", "abrir ajustes"]),
                new(OptionsCommand, ["abrir opciones", "mostrar opciones"]),
                new(CustomersCommand, ["abrir lista de clientes", "mostrar clientes"]),
                new(ProductsCommand, ["abrir lista de productos", "mostrar productos"]),
                new(ExitCommand, ["cerrar la aplicación", "salir de la aplicación"])
            ];
        }

        if (cultureName.StartsWith("ru", StringComparison.OrdinalIgnoreCase))
        {
            return
            [
                new(HelpCommand, ["помощь", "что ты умеешь"]),
                new(HideCommand, ["скрыть помощника", "скрыть клиппи"]),
                new(ShowCommand, ["показать помощника", "показать клиппи"]),
                new(TellTimeCommand, ["который час", "скажи время"]),
                new(UserSettingsCommand, ["открой настройки пользователя", "открой настройки"]),
                new(OptionsCommand, ["открой параметры", "покажи параметры"]),
                new(CustomersCommand, ["открой список клиентов", "покажи клиентов"]),
                new(ProductsCommand, ["открой список товаров", "покажи товары"]),
                new(ExitCommand, ["закрой приложение", "выйти из приложения"])
            ];
        }

        return
        [
            new(HelpCommand, ["help", "what can you do"]),
            new(HideCommand, ["hide assistant", "hide clippy"]),
            new(ShowCommand, ["show assistant", "show clippy"]),
            new(TellTimeCommand, ["what time is it", "tell me the time"]),
            new(UserSettingsCommand, ["open user settings", "open settings"]),
            new(OptionsCommand, ["open options", "show options"]),
            new(CustomersCommand, ["open customer list", "show customers"]),
            new(ProductsCommand, ["open product list", "show products"]),
            new(ExitCommand, ["close application", "exit application"])
        ];
    }

    /// <summary>
    /// May be raised off the UI thread. Events from a character other than the one recognition was
    /// started on are ignored. The same conditions are checked again on the dispatcher because
    /// state can change before the queued callback runs. The returned task is discarded.
    /// </summary>
    private void OnSpeechCommandRecognized(object? sender, ClippySpeechRecognitionEventArgs e)
    {
        if (sender is not ClippyCharacter recognizedCharacter ||
            !ReferenceEquals(recognizedCharacter, speechRecognitionCharacter) ||
            !settings.IsSpeechRecognitionEnabled ||
            !recognizedCharacter.CanExecuteSpeechCommand(e))
        {
            return;
        }

        var dispatcher = owner?.Dispatcher;
        if (dispatcher is null || dispatcher.HasShutdownStarted || dispatcher.HasShutdownFinished)
            return;

        _ = dispatcher.InvokeAsync(async () =>
        {
            if (ReferenceEquals(recognizedCharacter, speechRecognitionCharacter) &&
                settings.IsSpeechRecognitionEnabled &&
                recognizedCharacter.CanExecuteSpeechCommand(e))
            {
                await HandleSpeechCommandAsync(e.CommandName);
            }
        }).Task;
    }

    /// <summary>
    /// The generation is read before dispatching, so the queued handler can tell whether a stop or
    /// restart happened in between.
    /// </summary>
    private void OnSpeechRecognitionError(object? sender, ClippySpeechRecognitionErrorEventArgs e)
    {
        var version = Interlocked.Read(in speechRecognitionGeneration);
        if (sender is not ClippyCharacter errorCharacter ||
            !ReferenceEquals(errorCharacter, character) ||
            !errorCharacter.IsCurrentSpeechRecognitionError(e))
        {
            return;
        }

        var dispatcher = owner?.Dispatcher;
        if (dispatcher is null || dispatcher.HasShutdownStarted || dispatcher.HasShutdownFinished)
            return;

        _ = dispatcher.InvokeAsync(async () =>
        {
            // If speech had already stopped/restarted, this older recognizer failure
            // must not tear down the new engine or show a stale settings error.
            if (!IsCurrentSpeechRecognitionOperation(version) ||
                !ReferenceEquals(errorCharacter, character) ||
                !errorCharacter.IsCurrentSpeechRecognitionError(e))
            {
                return;
            }

            // Stop the faulted recognizer without resetting settings or Clippy visibility.
            var stopVersion = Interlocked.Increment(ref speechRecognitionGeneration);
            await StopSpeechRecognitionAsync(stopVersion);
            if (!IsCurrentSpeechRecognitionOperation(stopVersion) ||
                !ReferenceEquals(errorCharacter, character))
            {
                return;
            }

            // Shown at most once until recognition next starts successfully.
            ShowSpeechRecognitionWarning("Clippy_SpeechRecognitionDriverError", e.Message);
        }).Task;
    }

    /// <summary>
    /// Runs on the owner's dispatcher. Command names not listed here are ignored.
    /// </summary>
    private async Task HandleSpeechCommandAsync(string commandName)
    {
        if (owner is null) return;
        switch (commandName)
        {
            case HelpCommand:
                EnsureCharacterVisible();
                SayHelp(character);
                break;
            // Hides only the current character; the persisted IsVisible value is left unchanged.
            case HideCommand:
                character?.Hide();
                break;
            case ShowCommand:
                EnsureCharacterVisible();
                break;
            // EnsureCharacterVisible leaves a non-null character here. The translated template
            // takes the short local time as {0}, e.g. "The time is 14:05."
            case TellTimeCommand:
                EnsureCharacterVisible();
                character!.Say(string.Format(
                    CultureInfo.CurrentCulture,
                    translationSource["Clippy_CurrentTime"] ?? "The time is {0}.",
                    DateTime.Now.ToString("t", CultureInfo.CurrentCulture)), TimeSpan.FromSeconds(8));
                break;
            // These four commands are passed to the main view model by name.
            case ProductsCommand:
            case UserSettingsCommand:
            case OptionsCommand:
            case CustomersCommand:
                await GetMainViewModel().ExecuteVoiceCommandAsync(commandName);
                break;
            // MessageBox.Show is modal and pumps messages, so a command dispatched meanwhile can
            // re-enter here; the flag turns that call into a no-op.
            case ExitCommand:
                if (exitConfirmationOpen) return;
                exitConfirmationOpen = true;
                try
                {
                    if (System.Windows.MessageBox.Show(
                        owner,
                        translationSource["Clippy_ConfirmExit"] ?? "Close the application?",
                        owner.Title,
                        System.Windows.MessageBoxButton.YesNo,
                        System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                    {
                        await GetMainViewModel().ExecuteVoiceCommandAsync(ExitCommand);
                    }
                }
                finally
                {
                    exitConfirmationOpen = false;
                }
                break;
        }
    }

    /// <summary>
    /// Throws InvalidOperationException when the owner is gone or its DataContext is not a
    /// MainViewModel.
    /// </summary>
    private MainViewModel GetMainViewModel() =>
        (owner?.DataContext as MainViewModel) ??
        throw new InvalidOperationException("The main window is not bound to the main view model.");

    /// <summary>
    /// Help text stays up for 20 seconds, longer than the 8 seconds used for other messages.
    /// </summary>
    private void SayHelp(ClippyCharacter? target)
    {
        if (target is null) return;
        target.Say(translationSource["Clippy_HelpMessage"] ??
            "Komutlar: Clippy yardım, Clippy asistanı gizle, Clippy asistanı göster.",
            TimeSpan.FromSeconds(20));
    }

    /// <summary>
    /// Persists IsVisible = true when needed and creates the character if none exists. Unlike
    /// ApplySavedSettingsAsync, it does not set IsSpeechEnabled or restart recognition.
    /// </summary>
    private void EnsureCharacterVisible()
    {
        if (!settings.IsVisible)
        {
            settings.IsVisible = true;
            userSettingsManager.SetObject("ClippySettingsModel", settings);
        }

        if (character is null)
        {
            settings.IsVisible = true;
            userSettingsManager.SetObject("ClippySettingsModel", settings);
            character = CreateCharacter();
            character.SpeechLanguage = ResolveSpeechLanguage(character, settings);
            var point = ResolveLocation(settings.Location);
            settings.Location = new ClippyLocation(point.X, point.Y);
            character.Show();
            character.Location = point;
        }
        else
        {
            character.Show();
        }
    }

    /// <summary>
    /// Subscribes the four handlers that CloseCharacter later removes.
    /// </summary>
    private ClippyCharacter CreateCharacter()
    {
        var created = new ClippyCharacter(Character.Clippy, settings);
        created.OnLocationChanged += OnCharacterLocationChanged;
        created.OnDoubleClick += OnCharacterDoubleClick;
        created.SpeechCommandRecognized += OnSpeechCommandRecognized;
        created.SpeechRecognitionError += OnSpeechRecognitionError;
        return created;
    }

    /// <summary>
    /// All five option fields must match; the strings are compared ignoring case.
    /// </summary>
    private bool IsSameSpeechRecognitionConfiguration(ClippySpeechRecognitionOptions current, ClippySpeechRecognitionOptions requested) =>
        current is not null &&
        current.Engine == requested.Engine &&
        string.Equals(current.CultureName, requested.CultureName, StringComparison.OrdinalIgnoreCase) &&
        current.MicrophoneDeviceNumber == requested.MicrophoneDeviceNumber &&
        string.Equals(current.AzureRegion, requested.AzureRegion, StringComparison.OrdinalIgnoreCase) &&
        string.Equals(current.VoskModelPath, requested.VoskModelPath, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Shows one error message per failure cycle and uses a generic text when the resource key has
    /// no translation.
    /// </summary>
    private void ShowSpeechRecognitionWarning(string messageResourceKey, string? detail = null)
    {
        if (speechRecognitionWarningShown)
            return;

        speechRecognitionWarningShown = true;
        Msg.Show(new MessageEventArgs(
            MessageTypes.Error,
            translationSource[messageResourceKey] ??
                "Speech recognition could not be started with the current settings.",
            detail));
    }

    /// <summary>
    /// True only when no other lifecycle operation has incremented the counter since the version
    /// was taken.
    /// </summary>
    private bool IsCurrentSpeechRecognitionOperation(long version) =>
        Interlocked.Read(in speechRecognitionGeneration) == version;

    private async Task StopSpeechRecognitionAsync(long version)
    {
        // Generation-guard every stale lifecycle mutation: a superseded stop must not
        // clear fields or stop a newer recognizer after an await or dispatcher deferral.
        if (!IsCurrentSpeechRecognitionOperation(version)) return;
        // The fields are cleared before awaiting the stop, so code running during the await
        // already sees no active recognizer.
        var recognizer = speechRecognitionCharacter;
        speechRecognitionCharacter = null;
        speechRecognitionOptions = null;
        if (recognizer is null)
            return;
        await recognizer.StopSpeechRecognitionAsync();
    }

    /// <summary>
    /// A zero point or non-finite coordinates count as unset. Example: owner at Left 100, Top 50,
    /// size 800×600 gives (100 + 800 − 124 − 16, 50 + 600 − 93 − 16) = (760, 541).
    /// </summary>
    private System.Windows.Point ResolveLocation(ClippyLocation location)
    {
        if (double.IsFinite(location.X) && double.IsFinite(location.Y) && !(location.X == 0 && location.Y == 0))
            return new System.Windows.Point(location.X, location.Y);

        // Without an owner there is nothing to place the character against, so it goes to the
        // origin.
        if (owner is null)
            return new System.Windows.Point(0, 0);

        // Before layout ActualWidth is 0, so the declared Width is used instead.
        var ownerWidth = owner.ActualWidth > 0 ? owner.ActualWidth : owner.Width;
        var ownerHeight = owner.ActualHeight > 0 ? owner.ActualHeight : owner.Height;
        var x = double.IsFinite(owner.Left) ? owner.Left + ownerWidth - CharacterWidth - CharacterMargin : 0;
        var y = double.IsFinite(owner.Top) ? owner.Top + ownerHeight - CharacterHeight - CharacterMargin : 0;
        return new System.Windows.Point(x, y);
    }

    /// <summary>
    /// Prefers the saved voice name (checked against the saved language when one is set), then the
    /// saved language, then tr-TR, then the first installed language. Returns null when none are
    /// installed.
    /// </summary>
    private static Obmerio.Clippy.Wpf.Types.SpeechLanguage? ResolveSpeechLanguage(ClippyCharacter character,
        ClippySettingsModel model) =>
        character.InstalledSpeechLanguages.FirstOrDefault(language =>
            !string.IsNullOrWhiteSpace(model.SpeechVoiceName) &&
            string.Equals(language.VoiceName, model.SpeechVoiceName, StringComparison.OrdinalIgnoreCase) &&
            (string.IsNullOrWhiteSpace(model.SpeechLanguage) ||
                string.Equals(language.CultureName, model.SpeechLanguage, StringComparison.OrdinalIgnoreCase))) ??
        character.InstalledSpeechLanguages.FirstOrDefault(language =>
            !string.IsNullOrWhiteSpace(model.SpeechLanguage) &&
            string.Equals(language.CultureName, model.SpeechLanguage, StringComparison.OrdinalIgnoreCase)) ??
        character.InstalledSpeechLanguages.FirstOrDefault(language =>
            string.Equals(language.CultureName, "tr-TR", StringComparison.OrdinalIgnoreCase)) ??
        character.InstalledSpeechLanguages.FirstOrDefault();

    /// <summary>
    /// Updates the in-memory location at once and restarts the timer, so a drag produces a single
    /// save after it ends.
    /// </summary>
    private void OnCharacterLocationChanged(ClippyCharacter sender, System.Windows.Point location)
    {
        settings.Location = new ClippyLocation(location.X, location.Y);
        locationSaveTimer?.Stop();
        locationSaveTimer?.Start();
    }

    private void OnCharacterDoubleClick(ClippyCharacter sender) => SayHelp(sender);

    /// <summary>
    /// The timer is stopped so it fires once per burst of moves rather than repeating.
    /// </summary>
    private void OnLocationSaveTimerTick(object? sender, EventArgs e)
    {
        locationSaveTimer?.Stop();
        SaveSettings();
    }

    /// <summary>
    /// Takes the live character position when a character exists, so the most recent position is
    /// saved.
    /// </summary>
    private void SaveSettings()
    {
        if (character is not null)
        {
            var location = character.Location;
            settings.Location = new ClippyLocation(location.X, location.Y);
        }

        userSettingsManager.SetObject("ClippySettingsModel", settings);
    }

    /// <summary>
    /// Incrementing first invalidates any in-flight recognition operation. The handlers are removed
    /// so events from the closed character no longer reach this service.
    /// </summary>
    private void CloseCharacter()
    {
        Interlocked.Increment(ref speechRecognitionGeneration);
        if (character is null) return;
        character.OnLocationChanged -= OnCharacterLocationChanged;
        character.OnDoubleClick -= OnCharacterDoubleClick;
        character.SpeechCommandRecognized -= OnSpeechCommandRecognized;
        character.SpeechRecognitionError -= OnSpeechRecognitionError;
        character.Close();
        character = null;
    }
}

/*
 * Runs a Telegram client API session from a dialog: it connects with the API id, hash and phone
 * number from application settings, answers login prompts, and sends messages to a typed target.
 * Login is a hand-off through a shared channel. While ConnectAsync is pending, the service's code
 * and password callbacks wait on the channel, and the submit commands write the user's input into
 * it. LoadSettings runs at construction and again whenever application settings raise Changed.
 * Each connect replaces the current service, and sending needs a connected service and a target
 * written as chat, channel or user.
 */
using DevExpress.Mvvm;
using System.ComponentModel;
using System.Threading.Channels;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;
using RuntimeHostManager = Obmerio.Core.Common.HostManager;
namespace Obmerio.Communication.Telegram.Wpf.ViewModels;

public class TelegramClientApiSenderViewModel : SimpleViewModel<TelegramClientApiSenderModel>
{
    private TelegramClientApiService? service;
    private readonly Channel<string> loginInputs;
    private IApplicationSettings applicationSettings => RuntimeHostManager.GetRequiredService<IApplicationSettings>();
    
    private string? resultText;
    private bool isSuccess;
    private bool isFailure;

    public TelegramClientApiSenderViewModel()
    {
        // Unbounded, so a submit never waits for capacity: an input entered before a prompt is
        // queued and taken by the next read, in order. SingleWriter is false because both submit
        // commands write to it.
        loginInputs = Channel.CreateUnbounded<string>(new UnboundedChannelOptions
        {
            SingleReader = true,
            SingleWriter = false
        });

        Model = new TelegramClientApiSenderModel();
        TitleResourceKey = "TelegramClientApiSenderTitle";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 520,
            Width = 820
        };

        ConnectCommand = new AsyncCommand(OnConnectAsync, OnCanConnect);
        SendCommand = new AsyncCommand(OnSendAsync, OnCanSend);
        SubmitCodeCommand = new DelegateCommand(OnSubmitCode, () => !string.IsNullOrWhiteSpace(Model.VerificationCode));
        SubmitPasswordCommand = new DelegateCommand(OnSubmitPassword, () => !string.IsNullOrWhiteSpace(Model.Password));

        // Subscribed before LoadSettings runs, so the loaded ApiId, ApiHash and PhoneNumber
        // refresh ConnectCommand's state.
        Model.PropertyChanged += Model_PropertyChanged;
        LoadSettings();

        applicationSettings.Changed += ApplicationSettings_Changed;
    }

    /// <summary>
    /// Each case raises CanExecuteChanged only on the command whose condition reads that property.
    /// </summary>
    private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(Model.ApiId):
            case nameof(Model.ApiHash):
            case nameof(Model.PhoneNumber):
                ((IDelegateCommand)ConnectCommand).RaiseCanExecuteChanged();
                break;
            case nameof(Model.VerificationCode):
                SubmitCodeCommand.RaiseCanExecuteChanged();
                break;
            case nameof(Model.Password):
                SubmitPasswordCommand.RaiseCanExecuteChanged();
                break;
            case nameof(Model.TargetPeer):
            case nameof(Model.MessageText):
                ((IDelegateCommand)SendCommand).RaiseCanExecuteChanged();
                break;
        }
    }

    private void ApplicationSettings_Changed(object? sender, EventArgs e) => LoadSettings();

    /// <summary>
    /// Overwrites whatever the user typed into these three fields each time the settings change.
    /// </summary>
    private void LoadSettings()
    {
        Model.ApiId = applicationSettings.GetPropertyValue<int?>("TelegramClientApiId");
        Model.ApiHash = applicationSettings.GetPropertyValue<string?>("TelegramClientApiHash");
        Model.PhoneNumber = applicationSettings.GetPropertyValue<string?>("TelegramClientPhoneNumber");
    }

    public IAsyncCommand ConnectCommand { get; }

    public IAsyncCommand SendCommand { get; }

    public DelegateCommand SubmitCodeCommand { get; }

    public DelegateCommand SubmitPasswordCommand { get; }

    public string? ResultText
    {
        get => resultText;
        set
        {
            if (resultText != value)
            {
                resultText = value;
                OnPropertyChanged(nameof(ResultText));
            }
        }
    }

    public bool IsSuccess
    {
        get => isSuccess;
        set
        {
            if (isSuccess != value)
            {
                isSuccess = value;
                OnPropertyChanged(nameof(IsSuccess));
            }
        }
    }

    public bool IsFailure
    {
        get => isFailure;
        set
        {
            if (isFailure != value)
            {
                isFailure = value;
                OnPropertyChanged(nameof(IsFailure));
            }
        }
    }

    /// <summary>
    /// ApiId must be positive; a null, 0 or negative value disables connect.
    /// </summary>
    private bool OnCanConnect() =>
        Model.ApiId is > 0 &&
        !string.IsNullOrWhiteSpace(Model.ApiHash) &&
        !string.IsNullOrWhiteSpace(Model.PhoneNumber);

    private async Task OnConnectAsync()
    {
        IsLoading = true;
        IsSuccess = false;
        IsFailure = false;
        ResultText = string.Empty;

        try
        {
            // Wait(0) starts disposing the previous service without blocking, and the reference is
            // replaced whether or not disposal has finished.
            service?.DisposeAsync().AsTask().Wait(0);
            service = new TelegramClientApiService(new TelegramClientApiOptions
            {
                ApiId = Model.ApiId.GetValueOrDefault(),
                ApiHash = Model.ApiHash!,
                PhoneNumber = Model.PhoneNumber!,
                SessionPath = "telegram.session"
            });

            // Subscribed before connecting. Each received message replaces ResultText with its
            // date, sender name and text.
            service.MessageReceived += (_, msg) =>
            {
                ResultText = string.Format(L["TelegramClientApi_Result_ReceivedFormat"], msg.DateUtc, msg.SenderDisplayName, msg.Text);
            };

            // Both callbacks ignore their argument and read the next value from the channel, so
            // ConnectAsync stays pending until the user submits the code or password.
            await service.ConnectAsync(async _ =>
                await ReadLoginInputAsync("CODE").ConfigureAwait(false), async _ =>
                    await ReadLoginInputAsync("PASSWORD").ConfigureAwait(false)).ConfigureAwait(false);

            IsSuccess = true;
            ResultText = L["TelegramClientApi_Connected"];
        }
        catch (Exception ex)
        {
            IsFailure = true;
            ResultText = ex.Message;
        }
        finally
        {
            IsLoading = false;
        }
    }

    private bool OnCanSend()
    {
        return service is not null && service.IsConnected &&
               !string.IsNullOrWhiteSpace(Model.TargetPeer) &&
               !string.IsNullOrWhiteSpace(Model.MessageText);
    }

    private async Task OnSendAsync()
    {
        // Returns without touching the flags, so an invalid call leaves the previous result on
        // screen.
        if (service is null || string.IsNullOrWhiteSpace(Model.TargetPeer) || string.IsNullOrWhiteSpace(Model.MessageText))
        {
            return;
        }

        IsLoading = true;
        IsSuccess = false;
        IsFailure = false;
        ResultText = string.Empty;

        try
        {
            // For example, "channel:123:456" sends to channel 123 with access hash 456, and
            // "chat:7" needs no hash. A missing hash for a channel or user is passed as 0.
            var (kind, id, accessHash) = ParseTarget(Model.TargetPeer);
            var messageId = kind switch
            {
                "chat" => await service.SendMessageToChatAsync(id, Model.MessageText).ConfigureAwait(false),
                "channel" => await service.SendMessageToChannelAsync(id, accessHash.GetValueOrDefault(), Model.MessageText).ConfigureAwait(false),
                "user" => await service.SendMessageToUserAsync(id, accessHash.GetValueOrDefault(), Model.MessageText).ConfigureAwait(false),
                _ => throw new InvalidOperationException(L["TelegramClientApi_Target_InvalidOperation"])
            };

            IsSuccess = true;
            // A message id of 0 or less shows the plain sent text.
            ResultText = messageId > 0 ? string.Format(L["TelegramClientApi_SentWithMessageId"], messageId) : L["TelegramClientApi_Sent"];
        }
        catch (Exception ex)
        {
            IsFailure = true;
            ResultText = ex.Message;
        }
        finally
        {
            IsLoading = false;
        }
    }

    private void OnSubmitCode()
    {
        if (string.IsNullOrWhiteSpace(Model.VerificationCode))
        {
            return;
        }

        // Clearing the field afterwards also disables the command through Model_PropertyChanged.
        loginInputs.Writer.TryWrite(Model.VerificationCode);
        Model.VerificationCode = string.Empty;
    }

    private void OnSubmitPassword()
    {
        if (string.IsNullOrWhiteSpace(Model.Password))
        {
            return;
        }

        loginInputs.Writer.TryWrite(Model.Password);
        Model.Password = string.Empty;
    }

    private async Task<string> ReadLoginInputAsync(string what)
    {
        // Shows which input is awaited, for example CODE, and then waits until a submit command
        // writes a value.
        ResultText = string.Format(L["TelegramClientApi_WaitingFor"], what);
        return await loginInputs.Reader.ReadAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Parses a target value in the format <c>chat:&lt;id&gt;</c>, <c>channel:&lt;id&gt;:&lt;accessHash&gt;</c>,
    /// or <c>user:&lt;id&gt;:&lt;accessHash&gt;</c>.
    /// </summary>
    private (string kind, long id, long? accessHash) ParseTarget(string text)
    {
        // Empty parts and surrounding spaces are dropped. So " user : 5 : 9 " parses like
        // "user:5:9", and "chat::5" parses like "chat:5".
        var parts = text.Split(':', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (parts.Length < 2)
        {
            throw new FormatException(L["TelegramClientApi_Target_Format"]);
        }

        // The kind is lower-cased, so "Chat:1" matches chat. Unknown kinds pass this method and
        // fail in OnSendAsync.
        var kind = parts[0].ToLowerInvariant();
        if (!long.TryParse(parts[1], out var id))
        {
            throw new FormatException(L["TelegramClientApi_Target_InvalidId"]);
        }

        long? accessHash = null;
        // Any parts after the third are ignored.
        if (parts.Length >= 3)
        {
            if (!long.TryParse(parts[2], out var hash))
            {
                throw new FormatException(L["TelegramClientApi_Target_InvalidAccessHash"]);
            }
            accessHash = hash;
        }

        return (kind, id, accessHash);
    }
}

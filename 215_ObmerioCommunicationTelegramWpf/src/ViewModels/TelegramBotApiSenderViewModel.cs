/*
 * Sends a single message through the Telegram Bot API from a dialog. SendCommand is enabled only
 * while ChatId and MessageText are both non-blank, and it is re-evaluated whenever either of them
 * changes. OnSendAsync reads the bot token and default chat id from application settings at send
 * time. It then creates a new HttpClient and TelegramBotApiSender for that send only, and turns
 * the outcome into ResultText plus the IsSuccess or IsFailure flag. IsLoading is set for the whole
 * attempt and cleared in finally.
 */
using DevExpress.Mvvm;
using System.Net.Http;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;
using RuntimeHostManager = Obmerio.Core.Common.HostManager;
namespace Obmerio.Communication.Telegram.Wpf.ViewModels;

public class TelegramBotApiSenderViewModel : SimpleViewModel<TelegramBotApiSenderModel>
{
    private IApplicationSettings applicationSettings => RuntimeHostManager.GetRequiredService<IApplicationSettings>();

    private string? resultText;
    private bool isSuccess;
    private bool isFailure;

    public TelegramBotApiSenderViewModel()
    {
        Model = new TelegramBotApiSenderModel();
        TitleResourceKey = "TelegramBotApiSenderTitle";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 280,
            Width = 520,
        };

        SendCommand = new AsyncCommand(OnSendAsync, OnCanSend);

        // Raises CanExecuteChanged when ChatId or MessageText changes, so the send command's
        // enabled state follows OnCanSend.
        Model.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(Model.ChatId):
                case nameof(Model.MessageText):
                    ((IDelegateCommand)SendCommand).RaiseCanExecuteChanged();
                    break;
            }
        };
    }

    public IAsyncCommand SendCommand { get; }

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

    private bool OnCanSend()
    {
        return !string.IsNullOrWhiteSpace(Model.ChatId) &&
               !string.IsNullOrWhiteSpace(Model.MessageText);
    }

    private async Task OnSendAsync()
    {
        // Both flags and the text are reset first, so a previous result never shows beside the new
        // attempt.
        IsLoading = true;
        IsSuccess = false;
        IsFailure = false;
        ResultText = string.Empty;

        try
        {
            // Settings are read on every send, so a changed token takes effect without reopening
            // the dialog.
            var options = new TelegramBotApiSenderOptions
            {
                BotToken = applicationSettings.GetPropertyValue<string?>("TelegramBotToken"),
                DefaultChatId = applicationSettings.GetPropertyValue<string?>("TelegramDefaultChatId"),
            };

            // A missing token only sets the message. Neither IsSuccess nor IsFailure is set, and
            // finally still clears IsLoading.
            if (string.IsNullOrWhiteSpace(options.BotToken))
            {
                ResultText = L["TelegramBotApiMissingSettingsMessage"];
                return;
            }

            using var httpClient = new HttpClient();
            var sender = new TelegramBotApiSender(httpClient, options, L);
            var result = await sender.SendAsync(Model.MessageText, Model.ChatId).ConfigureAwait(false);

            if (result.IsSuccess)
            {
                IsSuccess = true;
                // For example, MessageId 42 is formatted into the with-id text, while a null
                // MessageId uses the plain success text.
                ResultText = result.MessageId is not null
                    ? string.Format(L["TelegramBotApiSendSuccessWithMessageId"], result.MessageId.Value)
                    : L["TelegramBotApiSendSuccessMessage"];

                return;
            }

            IsFailure = true;
            // A null status code or message becomes empty text, so the format string still gets
            // both arguments.
            ResultText = string.Format(
                L["TelegramBotApiSendFailedMessage"],
                result.StatusCode ?? string.Empty,
                result.StatusMessage ?? string.Empty);
        }
        catch (Exception ex)
        {
            // Any exception is shown as the result text instead of leaving the command.
            IsFailure = true;
            ResultText = ex.Message;
        }
        finally
        {
            IsLoading = false;
        }
    }
}

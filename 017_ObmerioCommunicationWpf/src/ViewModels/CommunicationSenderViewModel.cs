/*
 * Sends one message to a recipient over a chosen channel and shows the outcome. SelectedChannel
 * shows the manager's default until the user picks a channel. Setting Recipient, Message or
 * SelectedChannel re-evaluates whether SendCommand can run. OnSendAsync clears the previous
 * result, picks a registered sender for the channel, awaits it, and maps the outcome onto
 * IsSuccess, IsFailure and ResultText, with IsLoading set while it runs.
 */
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using Obmerio.Communication.Abstractions;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using DevExpress.Mvvm;

namespace Obmerio.Communication.Wpf.ViewModels;

public class CommunicationSenderViewModel : SimpleViewModel
{
    private string? _selectedChannel;
    private string? _recipient;
    private string? _message;
    private string? _resultText;
    private bool _isSuccess;
    private bool _isFailure;

    private ICommunicationChannelManager ChannelManager => HostManager.GetRequiredService<ICommunicationChannelManager>();
    private IEnumerable<ICommunicationSender> Senders => HostManager.GetRequiredService<IEnumerable<ICommunicationSender>>();

    public CommunicationSenderViewModel()
    {
        TitleResourceKey = "Communication_SenderTitle";
        SimpleDialogOptions = new DialogOptions { Size = DialogSize.Medium, Width = 640, Height = 400 };
        // OnCanSend decides whether the command is enabled. The setters below call
        // RaiseCanExecuteChanged so that decision is checked again.
        SendCommand = new AsyncCommand(OnSendAsync, OnCanSend);
    }

    public IAsyncCommand SendCommand { get; }

    public IReadOnlyList<string> SupportedChannels => ChannelManager.GetSupportedChannels();

    public string SelectedChannel
    {
        // Until a channel is chosen, or after it is set back to null, this reads the channel
        // manager's current default.
        get => _selectedChannel ?? ChannelManager.DefaultChannel;
        set
        {
            // The backing field is compared, not the getter. Explicitly choosing the current
            // default therefore stores it, and later changes to the default no longer affect this
            // dialog.
            if (_selectedChannel != value)
            {
                _selectedChannel = value;
                OnPropertyChanged(nameof(SelectedChannel));
                SendCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public string? Recipient
    {
        get => _recipient;
        set
        {
            if (_recipient != value)
            {
                _recipient = value;
                OnPropertyChanged(nameof(Recipient));
                SendCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public string? Message
    {
        get => _message;
        set
        {
            if (_message != value)
            {
                _message = value;
                OnPropertyChanged(nameof(Message));
                SendCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public string? ResultText
    {
        get => _resultText;
        set
        {
            if (_resultText != value)
            {
                _resultText = value;
                OnPropertyChanged(nameof(ResultText));
            }
        }
    }

    public bool IsSuccess
    {
        get => _isSuccess;
        set
        {
            if (_isSuccess != value)
            {
                _isSuccess = value;
                OnPropertyChanged(nameof(IsSuccess));
            }
        }
    }

    public bool IsFailure
    {
        get => _isFailure;
        set
        {
            if (_isFailure != value)
            {
                _isFailure = value;
                OnPropertyChanged(nameof(IsFailure));
            }
        }
    }

    private bool OnCanSend()
    {
        // All three values must be non-blank. With no selection, a blank default channel keeps the
        // command disabled.
        return !string.IsNullOrWhiteSpace(Recipient)
            && !string.IsNullOrWhiteSpace(Message)
            && !string.IsNullOrWhiteSpace(SelectedChannel);
    }

    private async Task OnSendAsync()
    {
        // The old result is cleared before sending so a stale success or failure is not shown
        // during the new attempt.
        IsLoading = true;
        IsSuccess = false;
        IsFailure = false;
        ResultText = null;

        try
        {
            // The channel name is matched case-insensitively. If several senders share a channel,
            // the first one in the resolved sequence is used.
            var sender = System.Linq.Enumerable.FirstOrDefault(Senders, s => string.Equals(s.Channel, SelectedChannel, StringComparison.OrdinalIgnoreCase));
            if (sender is null)
            {
                IsFailure = true;
                // On this path ResultText holds a resource key. On the other paths it holds the
                // sender's message or the exception text.
                ResultText = "Communication_NoChannelAvailable";
                return;
            }

            // The null-forgiving operators rely on OnCanSend having rejected blank Recipient and
            // Message values.
            var result = await sender.SendAsync(Recipient!, Message!);
            IsSuccess = result.IsSuccess;
            IsFailure = !result.IsSuccess;
            ResultText = result.Message;
        }
        catch (Exception ex)
        {
            IsFailure = true;
            ResultText = ex.Message;
        }
        finally
        {
            // Runs on every path, including the early return when no sender is found, so the
            // loading state is always cleared.
            IsLoading = false;
        }
    }
}

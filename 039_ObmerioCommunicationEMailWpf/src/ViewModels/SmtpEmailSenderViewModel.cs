/*
 * View model for a compose-and-send dialog that builds an SMTP sender from stored application
 * settings and reports the outcome through bindable flags. The model's To property decides whether
 * SendCommand can run. OnSendAsync validates the recipient, reads the SMTP settings, picks the
 * plain or HTML body, sends, and sets ResultText, IsSuccess and IsFailure. The HTML body comes
 * from the GetHtmlBody delegate, which the view supplies when it loads.
 */
using System.Net.Mail;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.EMail.Wpf.ViewModels
{
    public class SmtpEmailSenderViewModel : SimpleViewModel<SmtpEmailSenderModel>
    {
        private string? resultText;
        private bool isSuccess;
        private bool isFailure;

        /// <summary>
        /// Resolved from HostManager on every access, not cached.
        /// </summary>
        private IApplicationSettings _applicationSettings => HostManager.GetRequiredService<IApplicationSettings>();

        public SmtpEmailSenderViewModel()
        {
            Model = new SmtpEmailSenderModel();
            // Without this, CanExecute would not be re-queried as the recipient is typed, so the
            // Send button's enabled state would not follow the To field.
            Model.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(SmtpEmailSenderModel.To))
                    SendCommand.RaiseCanExecuteChanged();
            };
            TitleResourceKey = "SmtpEmailSenderTitle";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.Large,
                Height = 720,
                Width = 1080,
            };
            SendCommand = new DevExpress.Mvvm.AsyncCommand(OnSendAsync, OnCanSend);
        }

        public DevExpress.Mvvm.IAsyncCommand SendCommand { get; }

        /// <summary>
        /// Set by the view; if it is null or returns null, an HTML send falls back to Model.Body.
        /// </summary>
        public Func<string>? GetHtmlBody { get; set; }

        public string? ResultText
        {
            get => resultText;
            set { if (resultText != value) { resultText = value; OnPropertyChanged(nameof(ResultText)); } }
        }

        public bool IsSuccess
        {
            get => isSuccess;
            set { if (isSuccess != value) { isSuccess = value; OnPropertyChanged(nameof(IsSuccess)); } }
        }

        public bool IsFailure
        {
            get => isFailure;
            set { if (isFailure != value) { isFailure = value; OnPropertyChanged(nameof(IsFailure)); } }
        }

        private bool OnCanSend()
        {
            return !string.IsNullOrWhiteSpace(Model.To);
        }

        private async System.Threading.Tasks.Task OnSendAsync()
        {
            // Both flags are cleared first so a previous outcome does not show while the new send
            // runs.
            IsLoading = true;
            IsSuccess = false;
            IsFailure = false;
            try
            {
                // A malformed address ends early with a localized message; the finally block still
                // clears IsLoading.
                if (!IsValidEmail(Model.To))
                {
                    ResultText = L["SmtpInvalidToMessage"];
                    IsFailure = true;
                    return;
                }

                // Settings are read on every send, so saved option changes apply without reopening
                // the dialog.
                var options = new SmtpEmailSenderOptions
                {
                    Host = _applicationSettings.GetPropertyValue<string>("SmtpHost"),
                    Port = _applicationSettings.GetPropertyValue<int?>("SmtpPort"),
                    UseSsl = _applicationSettings.GetPropertyValue<bool>("SmtpUseSsl"),
                    RequiresAuthentication = _applicationSettings.GetPropertyValue<bool>("SmtpRequiresAuthentication"),
                    UserName = _applicationSettings.GetPropertyValue<string>("SmtpUserName"),
                    Password = _applicationSettings.GetPropertyValue<string>("SmtpPassword"),
                    FromAddress = _applicationSettings.GetPropertyValue<string>("SmtpFromAddress"),
                    FromDisplayName = _applicationSettings.GetPropertyValue<string>("SmtpFromDisplayName"),
                    Priority = Model.Priority,
                };

                var sender = new SmtpEmailSender(options);
                string messageBody = Model.Body ?? string.Empty;
                if (Model.IsHtmlBody)
                    messageBody = GetHtmlBody?.Invoke() ?? messageBody;

                // ConfigureAwait(false) lets the code after the await continue on a thread-pool
                // thread.
                var result = await sender.SendAsync(
                    Model.To,
                    Model.Cc,
                    Model.Subject ?? string.Empty,
                    messageBody,
                    Model.IsHtmlBody)
                    .ConfigureAwait(false);

                ResultText = result.Message;
                IsSuccess = result.IsSuccess;
                IsFailure = !result.IsSuccess;
            }
            catch (Exception ex)
            {
                // Exceptions from reading settings or from the sender are shown as a failure with
                // their message.
                ResultText = ex.Message;
                IsFailure = true;
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Relies on the MailAddress constructor throwing for bad input, so null, empty or
        /// unparseable text returns false.
        /// </summary>
        private static bool IsValidEmail(string value)
        {
            try
            {
                _ = new MailAddress(value);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

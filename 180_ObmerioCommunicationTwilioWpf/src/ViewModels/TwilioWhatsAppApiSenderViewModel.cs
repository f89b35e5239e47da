/*
 * Sends one WhatsApp message through Twilio to a list of phone numbers and reports the outcome on
 * the view model. SendCommand is enabled only while the numbers and the text are both non-blank,
 * and it is re-checked whenever the model changes either property. OnSendAsync reads credentials
 * from application settings, splits and de-duplicates the numbers, sends to each in turn, and sets
 * IsSuccess or IsFailure plus ResultText from the combined results.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.Twilio.Wpf.ViewModels
{
    public class TwilioWhatsAppApiSenderViewModel : SimpleViewModel<TwilioWhatsAppApiSenderModel>
    {
        /// <summary>
        /// These are backing fields for the result state, and each setter below raises change
        /// notification only when the value actually differs.
        /// </summary>
        private string? resultText;
        private bool isSuccess;
        private bool isFailure;

        /// <summary>
        /// Resolved on every access; the keys read later match the ones the options view model
        /// saves.
        /// </summary>
        private IApplicationSettings applicationSettings
            => HostManager.GetRequiredService<IApplicationSettings>();

        public TwilioWhatsAppApiSenderViewModel()
        {
            Model = new TwilioWhatsAppApiSenderModel();
            TitleResourceKey = "TwilioWhatsAppApiSenderTitle";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.Medium,
                Height = 300,
                Width = 520
            };
            SendCommand = new AsyncCommand(OnSendAsync, OnCanSend);

            // Without this handler, the command's enabled state would not refresh as the user
            // types numbers or text.
            Model.PropertyChanged += (_, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(TwilioWhatsAppApiSenderModel.PhoneNumbers):
                    case nameof(TwilioWhatsAppApiSenderModel.MessageText):
                        SendCommand.RaiseCanExecuteChanged();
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
            => !string.IsNullOrWhiteSpace(Model.PhoneNumbers)
               && !string.IsNullOrWhiteSpace(Model.MessageText);

        /// <summary>
        /// The status is reset first so that a previous result never lingers, and every exit path,
        /// including the early returns, passes through the finally block that clears IsLoading.
        /// </summary>
        private async Task OnSendAsync()
        {
            IsLoading = true;
            IsSuccess = false;
            IsFailure = false;
            ResultText = string.Empty;

            try
            {
                TwilioWhatsAppSenderOptions options = new TwilioWhatsAppSenderOptions
                {
                    AccountSid = applicationSettings.GetPropertyValue<string>("TwilioAccountSid"),
                    AuthToken = applicationSettings.GetPropertyValue<string>("TwilioAuthToken"),
                    FromPhoneNumber = applicationSettings.GetPropertyValue<string>("TwilioWhatsAppFrom")
                };

                // When settings are missing or no usable numbers remain, IsSuccess and IsFailure
                // both stay false and only ResultText carries the message.
                if (string.IsNullOrWhiteSpace(options.AccountSid)
                    || string.IsNullOrWhiteSpace(options.AuthToken)
                    || string.IsNullOrWhiteSpace(options.FromPhoneNumber))
                {
                    ResultText = L["TwilioWhatsAppMissingSettingsMessage"];
                    return;
                }

                List<string> numbers = SplitNumbers(Model.PhoneNumbers);
                if (numbers.Count == 0)
                {
                    ResultText = L["TwilioWhatsAppInvalidRecipientsMessage"];
                    return;
                }

                using HttpClient httpClient = new HttpClient();
                TwilioWhatsAppSender sender = new TwilioWhatsAppSender(httpClient, options, L);

                List<TwilioWhatsAppSendResult> results = new List<TwilioWhatsAppSendResult>();
                foreach (string n in numbers)
                {
                    // The non-null assertion rests on OnCanSend having required non-blank text,
                    // and numbers are sent one after another rather than in parallel.
                    TwilioWhatsAppSendResult r = await sender.SendAsync(Model.MessageText!, n).ConfigureAwait(false);
                    results.Add(r);
                }

                int successCount = results.Count(x => x.IsSuccess);
                List<TwilioWhatsAppSendResult> failed = results.Where(x => !x.IsSuccess).ToList();

                // For example, three numbers with one failure give IsFailure, a success count of
                // 2, and the status code and message of the first failed result only.
                if (failed.Count == 0)
                {
                    IsSuccess = true;
                    ResultText = string.Format(L["TwilioWhatsAppSendSuccessMessage"], successCount);
                    return;
                }

                IsFailure = true;
                TwilioWhatsAppSendResult firstFail = failed.First();
                ResultText = string.Format(
                    L["TwilioWhatsAppSendFailedMessage"],
                    successCount,
                    firstFail.StatusCode ?? string.Empty,
                    firstFail.StatusMessage ?? string.Empty);
            }
            catch (Exception ex)
            {
                // An exception from any send stops the loop, the results already gathered are not
                // reported, and only the exception message is shown.
                IsFailure = true;
                ResultText = ex.Message;
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Splits on commas, semicolons, line breaks, tabs and spaces, then drops blanks and exact
        /// duplicates, so "+111, +222;+111" yields "+111" and "+222", and null input gives an empty
        /// list.
        /// </summary>
        private static List<string> SplitNumbers(string input)
        {
            return (input ?? string.Empty)
                .Split(new[] { ',', ';', '\n', '\r', '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim())
                .Where(x => x.Length > 0)
                .Distinct()
                .ToList();
        }
    }
}

/*
 * Holds four fraud-protection settings (sharing flag, API base URL, API key and last
 * synchronization time) as bindable properties, with every setter routed through the inherited
 * SetProperty so changes go through one shared path.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.FraudProtection
{
    public class FraudProtectionOptionsModel : BindableBase
    {
        private bool allowShareFraudInfo;
        private string apiBaseUrl;
        private string apiKey;
        private DateTime? lastFraudInfoSynchronizationDate;

        public bool AllowShareFraudInfo
        {
            get => allowShareFraudInfo;
            set => SetProperty(ref allowShareFraudInfo, value);
        }

        public string ApiBaseUrl
        {
            get => apiBaseUrl;
            set => SetProperty(ref apiBaseUrl, value);
        }

        public string ApiKey
        {
            get => apiKey;
            set => SetProperty(ref apiKey, value);
        }

        /// <summary>
        /// Nullable, so a missing value can be told apart from any real synchronization time.
        /// </summary>
        public DateTime? LastFraudInfoSynchronizationDate
        {
            get => lastFraudInfoSynchronizationDate;
            set => SetProperty(ref lastFraudInfoSynchronizationDate, value);
        }
    }
}

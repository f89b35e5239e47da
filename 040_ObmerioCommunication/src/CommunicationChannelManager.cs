/*
 * Holds one process-wide, mutable list of channels, each with a code, a translated display name
 * and an active flag. LoadChannels rebuilds the list in place with the five built-in channels and
 * takes their activity from application settings. IsValid looks codes up in that list, and every
 * caller shares it, so any change is seen everywhere.
 */
using Obmerio.Core.Common;

namespace Obmerio.Communication
{
    public static class CommunicationChannelManager
    {
        private static List<CodeDisplayName<string>> _channels = [];

        public static List<CodeDisplayName<string>> Channels
        {
            get => _channels;
            // Assigning null stores an empty list, so readers never get null.
            set => _channels = value ?? [];
        }

        public static void LoadChannels(ITranslationSource translationSource, IApplicationSettings applicationSettings)
        {
            // Clearing first means a second call refreshes the entries instead of adding them
            // twice.
            _channels.Clear();
            // When settings are missing or null, each built-in channel starts inactive. The keys are
            // those the channels' settings screens save.
            _channels.Add(new CodeDisplayName<string>("EMail", translationSource["Channel_EMail"], applicationSettings?.GetPropertyValue<bool>("SmtpIsActive") ?? false));
            _channels.Add(new CodeDisplayName<string>("SMS", translationSource["Channel_SMS"], applicationSettings?.GetPropertyValue<bool>("TopluSmsIsActive") ?? false));
            _channels.Add(new CodeDisplayName<string>("WhatsApp", translationSource["Channel_WhatsApp"], applicationSettings?.GetPropertyValue<bool>("WhatsAppBusinessIsActive") ?? false));
            _channels.Add(new CodeDisplayName<string>("TwilioWhatsApp", translationSource["Channel_TwilioWhatsApp"], applicationSettings?.GetPropertyValue<bool>("TwilioWhatsAppIsActive") ?? false));
            _channels.Add(new CodeDisplayName<string>("Telegram", translationSource["Channel_Telegram"], applicationSettings?.GetPropertyValue<bool>("TelegramIsActive") ?? false));
        }

        public static bool IsValid(string channel)
        {
            if (string.IsNullOrWhiteSpace(channel))
            {
                return false;
            }

            // Matches on the code alone, ignoring case and the active flag, so "sms" is valid even
            // when the SMS entry is inactive.
            return _channels.Exists(c => string.Equals(c.Code, channel, StringComparison.OrdinalIgnoreCase));
        }
    }
}

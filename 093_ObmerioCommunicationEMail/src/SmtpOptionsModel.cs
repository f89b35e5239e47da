/*
 * Bindable, editable set of SMTP settings with the same fields as SmtpEmailSenderOptions except
 * Priority. Each setter routes through BindableBase.SetProperty.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Communication.EMail
{
    public class SmtpOptionsModel : BindableBase
    {
        private string host;
        /// <summary>
        /// Nullable like the options' Port, so an unset value can be held. The sender constructor
        /// rejects a null port.
        /// </summary>
        private int? port;
        private bool useSsl;
        /// <summary>
        /// When true, the sender constructor demands a non-blank user name.
        /// </summary>
        private bool requiresAuthentication;
        private string userName;
        /// <summary>
        /// Credentials are sent when this is non-blank, even if RequiresAuthentication is false.
        /// </summary>
        private string password;
        private string fromAddress;
        /// <summary>
        /// Trimmed and used as the sender's display name only when it is not blank.
        /// </summary>
        private string fromDisplayName;
        private bool isActive;

        public string Host
        {
            get { return host; }
            set { SetProperty(ref host, value); }
        }

        public int? Port
        {
            get { return port; }
            set { SetProperty(ref port, value); }
        }

        public bool UseSsl
        {
            get { return useSsl; }
            set { SetProperty(ref useSsl, value); }
        }

        public bool RequiresAuthentication
        {
            get { return requiresAuthentication; }
            set { SetProperty(ref requiresAuthentication, value); }
        }

        public string UserName
        {
            get { return userName; }
            set { SetProperty(ref userName, value); }
        }

        public string Password
        {
            get { return password; }
            set { SetProperty(ref password, value); }
        }

        public string FromAddress
        {
            get { return fromAddress; }
            set { SetProperty(ref fromAddress, value); }
        }

        public string FromDisplayName
        {
            get { return fromDisplayName; }
            set { SetProperty(ref fromDisplayName, value); }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { SetProperty(ref isActive, value); }
        }
    }
}

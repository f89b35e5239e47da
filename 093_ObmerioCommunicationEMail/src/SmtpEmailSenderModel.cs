/*
 * Bindable model for composing one email: recipient, CC, subject, body, HTML flag and priority.
 * Every setter routes through BindableBase.SetProperty.
 */
using System.Net.Mail;
using Obmerio.Core.ViewModels;

namespace Obmerio.Communication.EMail
{
    public class SmtpEmailSenderModel : BindableBase
    {
        private string to;
        private string cc;
        private string subject;
        private string body;
        /// <summary>
        /// Defaults to HTML, the same as the isBodyHtml default of SendAsync.
        /// </summary>
        private bool isHtmlBody = true;
        /// <summary>
        /// Defaults to Normal, the same as SmtpEmailSenderOptions.Priority.
        /// </summary>
        private MailPriority priority = MailPriority.Normal;

        public string To
        {
            get { return to; }
            set { SetProperty(ref to, value); }
        }

        public string Cc
        {
            get { return cc; }
            set { SetProperty(ref cc, value); }
        }

        public string Subject
        {
            get { return subject; }
            set { SetProperty(ref subject, value); }
        }

        public string Body
        {
            get { return body; }
            set { SetProperty(ref body, value); }
        }

        public bool IsHtmlBody
        {
            get { return isHtmlBody; }
            set { SetProperty(ref isHtmlBody, value); }
        }

        public MailPriority Priority
        {
            get { return priority; }
            set { SetProperty(ref priority, value); }
        }
    }
}

/*
 * Contract for sending one SMTP email and reporting the outcome as a result object.
 */
namespace Obmerio.Communication.EMail;

public interface ISmtpEmailSender
{
    Task<SmtpEmailSendResult> SendAsync(
        string to,
        string cc,
        string subject,
        string body,
        bool isBodyHtml = true,
        CancellationToken cancellationToken = default);
}

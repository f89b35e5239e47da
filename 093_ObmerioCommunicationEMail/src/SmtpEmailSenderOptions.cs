/*
 * Mutable settings read by SmtpEmailSender. Its constructor requires Host, Port and FromAddress,
 * and also UserName when RequiresAuthentication is set.
 */
using System.Net.Mail;

namespace Obmerio.Communication.EMail;

/// <summary>
/// SMTP send options. Used to construct the sender instance.
/// </summary>
public sealed class SmtpEmailSenderOptions
{
    public string? Host { get; set; }
    public int? Port { get; set; }
    public bool UseSsl { get; set; }
    public bool RequiresAuthentication { get; set; }
    public string? UserName { get; set; }
    public string? Password { get; set; }
    public string? FromAddress { get; set; }
    public string? FromDisplayName { get; set; }
    public bool IsActive { get; set; }
    public MailPriority Priority { get; set; } = MailPriority.Normal;
}

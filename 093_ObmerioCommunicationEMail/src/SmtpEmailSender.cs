/*
 * Sends one email per call over SMTP with System.Net.Mail, using settings from an
 * SmtpEmailSenderOptions instance that the constructor validates. Each SendAsync call builds a new
 * SmtpClient and MailMessage, runs the blocking Send on the thread pool, and disposes both in the
 * finally block. Send failures do not throw. They come back as an unsuccessful SmtpEmailSendResult
 * whose message is mostly localized through the ITranslationSource taken from HostManager. The
 * constructor does throw, when the translation source is missing or a required option is blank.
 */
using System.Net;
using System.Net.Mail;
using Obmerio.Core.Common;

namespace Obmerio.Communication.EMail;

/// <summary>
/// SMTP email sender implementation using System.Net.Mail
/// </summary>
public sealed class SmtpEmailSender : ISmtpEmailSender
{
    private readonly SmtpEmailSenderOptions _options;
    private ITranslationSource _l;

    public SmtpEmailSender(SmtpEmailSenderOptions options)
    {
        _options = options;
        // Resolved before the option checks because their ArgumentException messages are looked up
        // through it.
        _l = HostManager.GetService<ITranslationSource>() ?? throw new InvalidOperationException("Translation source not available.");

        if (string.IsNullOrWhiteSpace(_options.Host))
        {
            throw new ArgumentException(_l["SmtpHostRequired"], nameof(options));
        }

        if (!_options.Port.HasValue)
        {
            throw new ArgumentException(_l["SmtpPortRequired"], nameof(options));
        }

        if (string.IsNullOrWhiteSpace(_options.FromAddress))
        {
            throw new ArgumentException(_l["SmtpFromAddressRequired"], nameof(options));
        }

        // Only the user name is required when authentication is flagged; the password may be
        // blank.
        if (_options.RequiresAuthentication && string.IsNullOrWhiteSpace(_options.UserName))
        {
            throw new ArgumentException(_l["SmtpAuthenticationRequiredMessage"], nameof(options));
        }
    }

    public async Task<SmtpEmailSendResult> SendAsync(
        string to,
        string cc,
        string subject,
        string body,
        bool isBodyHtml = true,
        CancellationToken cancellationToken = default)
    {
        SmtpClient? client = null;
        MailMessage? message = null;

        try
        {
            // Host and Port are dereferenced here on the strength of the constructor checks. The
            // 30000 ms timeout is 30 seconds.
            client = new SmtpClient(_options.Host!, _options.Port!.Value)
            {
                EnableSsl = _options.UseSsl,
                DeliveryMethod = SmtpDeliveryMethod.Network,
                Timeout = 30000
            };

            // Credentials are sent when authentication is flagged or when either a user name or a
            // password is set. For example, RequiresAuthentication false with UserName "x" still
            // sends credentials.
            var useCredentials = _options.RequiresAuthentication
                || !string.IsNullOrWhiteSpace(_options.UserName)
                || !string.IsNullOrWhiteSpace(_options.Password);

            if (useCredentials)
            {
                client.Credentials = new NetworkCredential(_options.UserName, _options.Password);
            }
            else
            {
                // Explicitly sends no credentials at all, neither the process's default ones nor
                // any set earlier.
                client.UseDefaultCredentials = false;
                client.Credentials = null;
            }

            var fromEmail = _options.FromAddress!.Trim();
            if (!string.IsNullOrWhiteSpace(_options.FromDisplayName))
            {
                // The recipient is passed unchanged. A null or malformed address throws here and
                // ends up in the general catch.
                message = new MailMessage(new MailAddress(fromEmail, _options.FromDisplayName.Trim()), new MailAddress(to))
                {
                    Subject = subject ?? string.Empty,
                    Body = body ?? string.Empty,
                    IsBodyHtml = isBodyHtml,
                    Priority = _options.Priority
                };
            }
            else
            {
                message = new MailMessage(fromEmail, to)
                {
                    Subject = subject ?? string.Empty,
                    Body = body ?? string.Empty,
                    IsBodyHtml = isBodyHtml,
                    Priority = _options.Priority
                };
            }

            var ccList = cc?.Split([';', ','], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (ccList is not null)
            {
                foreach (var cci in ccList)
                {
                    message.CC.Add(cci);
                }
            }

            // The token only stops the task from starting. A Send already running is not
            // interrupted. Cancelling before the start raises an OperationCanceledException, which
            // the catch below handles.
            await Task.Run(() => client.Send(message), cancellationToken)
                .ConfigureAwait(false);

            return new SmtpEmailSendResult { IsSuccess = true, Message = string.Format(_l["SmtpEmailSentSuccess"], to) };
        }
        catch (OperationCanceledException)
        {
            return new SmtpEmailSendResult { IsSuccess = false, Message = _l["OperationCancelled"] };
        }
        catch (SmtpException ex)
        {
            // Both checks classify the failure by searching the exception's message text without
            // regard to case.
            if (IsAuthRequired(ex))
            {
                return new SmtpEmailSendResult { IsSuccess = false, Message = _l["SmtpAuthenticationRequiredMessage"] };
            }

            if (IsSubmissionOnlyPort(ex))
            {
                // Appends the SMTP status code and the original message to the localized hint.
                return new SmtpEmailSendResult
                {
                    IsSuccess = false,
                    Message = $"{_l["SmtpPort587Hint"]} ({ex.StatusCode}: {ex.Message})"
                };
            }

            return new SmtpEmailSendResult { IsSuccess = false, Message = ex.Message };
        }
        catch (Exception ex)
        {
            // Other failures, such as a malformed address, get a fixed, non-localized prefix.
            return new SmtpEmailSendResult { IsSuccess = false, Message = $"SMTP error: {ex.Message}" };
        }
        finally
        {
            // Either object may still be null when an exception happened before it was created.
            message?.Dispose();
            client?.Dispose();
        }
    }

    private static bool IsAuthRequired(SmtpException ex)
    {
        var message = ex.Message ?? string.Empty;
        return message.Contains("authenticate", StringComparison.OrdinalIgnoreCase)
            || message.Contains("authentication", StringComparison.OrdinalIgnoreCase)
            || message.Contains("submission only port", StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsSubmissionOnlyPort(SmtpException ex)
    {
        var message = ex.Message ?? string.Empty;
        return message.Contains("submission only port", StringComparison.OrdinalIgnoreCase);
    }
}

using System;
using System.Diagnostics;

using CefSharp;

using Microsoft.Extensions.Logging;

using Obmerio.Core.Common;

namespace Obmerio.HtmlHelp.Wpf.Internal;

/// <summary>
/// Provides CEF resource handlers for virtual hosts backed by CHM documents.
/// </summary>
internal sealed class HtmlHelpSchemeHandlerFactory : ISchemeHandlerFactory
{
    /// <inheritdoc />
    public IResourceHandler? Create(IBrowser browser, IFrame frame, string schemeName, IRequest request)
    {
        // This check sits outside the try, so a null request throws to the caller instead of
        // returning null.
        ArgumentNullException.ThrowIfNull(request);

        try
        {
            LogInformation(
                "[CefSharp][CHM] Create Scheme={Scheme} Url={Url} ResourceType={ResourceType}",
                schemeName,
                request.Url,
                request.ResourceType);

            if (!Uri.TryCreate(request.Url, UriKind.Absolute, out var uri))
            {
                LogWarning("[CefSharp][CHM] Create failed: invalid uri Url={Url}", request.Url);
                return null;
            }

            var decodedPath = Uri.UnescapeDataString(uri.AbsolutePath);
            var trimmedPath = decodedPath.TrimStart('/');
            var separatorIndex = trimmedPath.IndexOf('/', StringComparison.Ordinal);
            // TrimStart removes every leading slash, so this is -1 when the path has only one
            // segment, such as "/abc".
            if (separatorIndex <= 0)
            {
                LogWarning("[CefSharp][CHM] Create failed: missing documentId Path={Path}", decodedPath);
                return null;
            }

            // For "/abc/topics/intro.htm" the trimmed path is "abc/topics/intro.htm" with the
            // separator at 3, giving documentId "abc" and localPath "/topics/intro.htm", which
            // keeps its leading slash.
            var documentId = trimmedPath[..separatorIndex];
            var localPath = trimmedPath[separatorIndex..];
            LogInformation(
                "[CefSharp][CHM] Create parsed DocumentId={DocumentId} LocalPath={LocalPath}",
                documentId,
                localPath);

            if (!HtmlHelpDocumentRegistry.TryGet(documentId, out var document) || document is null)
            {
                // The referrer fallback applies only to an http scheme on host chm.local with a
                // parseable absolute referrer.
                if (!string.IsNullOrWhiteSpace(request.ReferrerUrl) &&
                    Uri.TryCreate(request.ReferrerUrl, UriKind.Absolute, out var referrer) &&
                    referrer.Scheme.Equals("http", StringComparison.OrdinalIgnoreCase) &&
                    referrer.Host.Equals("chm.local", StringComparison.OrdinalIgnoreCase))
                {
                    var referrerPath = Uri.UnescapeDataString(referrer.AbsolutePath).TrimStart('/');
                    var referrerSeparator = referrerPath.IndexOf('/', StringComparison.Ordinal);
                    if (referrerSeparator > 0)
                    {
                        var referrerDocumentId = referrerPath[..referrerSeparator];
                        if (HtmlHelpDocumentRegistry.TryGet(referrerDocumentId, out document) && document is not null)
                        {
                            // The whole decoded path is passed on, including the unmatched first
                            // segment. For example, "/images/a.gif" requested from a referrer
                            // under "/abc/" is served as "/images/a.gif" from document abc.
                            var repairedLocalPath = decodedPath;
                            LogInformation(
                                "[CefSharp][CHM] Create fallback ReferrerDocumentId={ReferrerDocumentId} LocalPath={LocalPath}",
                                referrerDocumentId,
                                repairedLocalPath);
                            return new HtmlHelpResourceHandler(document, repairedLocalPath);
                        }
                    }
                }

                LogWarning("[CefSharp][CHM] Create failed: document not found Id={Id} Referrer={Referrer}", documentId, request.ReferrerUrl);
                return null;
            }

            return new HtmlHelpResourceHandler(document, localPath);
        }
        catch (ArgumentException exception)
        {
            LogWarning(exception, "[CefSharp][CHM] Create failed Url={Url}", request.Url);
            return null;
        }
    }

    /// <summary>
    /// The logger is resolved again on every log call and is null until HostManager has a host.
    /// </summary>
    private static ILogger? TryGetLogger()
    {
        if (!HostManager.IsHostSet())
        {
            return null;
        }

        return HostManager.GetService<ILoggerFactory>()?.CreateLogger(nameof(HtmlHelpSchemeHandlerFactory));
    }

    private static void LogInformation(string message, params object?[] args)
    {
        if (TryGetLogger() is ILogger logger)
        {
            logger.LogInformation(message, args);
            return;
        }

        // The fallback writes only the message template and drops the arguments.
        Debug.WriteLine(message);
    }

    private static void LogWarning(string message, params object?[] args)
    {
        if (TryGetLogger() is ILogger logger)
        {
            logger.LogWarning(message, args);
            return;
        }

        Debug.WriteLine(message);
    }

    private static void LogWarning(Exception exception, string message, params object?[] args)
    {
        if (TryGetLogger() is ILogger logger)
        {
            logger.LogWarning(exception, message, args);
            return;
        }

        Debug.WriteLine(message);
    }
}

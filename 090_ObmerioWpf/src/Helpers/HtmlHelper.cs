/*
 * Helpers for showing HTML. One turns markup into a base64 data URL. Two private routines hand
 * either a URI or an HTML string to the operating system's default handler, and report launch
 * failures through Msg.Error with localized texts instead of throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

using Obmerio.Core.Common;
using Obmerio.Primitives.Localization;

namespace Obmerio.Wpf.Helpers
{
	/// <summary>Utilities for displaying HTML.</summary>
	public static class HtmlHelper
	{
		/// <summary>Creates a data URL that renders HTML without requiring an actual file.</summary>
		public static string ToDataUrl(string html)
		{
			// data:text/html;base64,<...>
			var bytes = Encoding.UTF8.GetBytes(html);
			// The text is turned into UTF-8 bytes and then base64, so any characters survive
			// inside the URL; for example "<b>" becomes data:text/html;base64,PGI+.
			var b64 = Convert.ToBase64String(bytes);
			return "data:text/html;base64," + b64;
		}

		private static Task OpenUriInDefaultBrowserAsync(ITranslationSource translationSource, Uri source)
		{
			// These argument checks run before the try block, so a null argument still throws;
			// only launch errors become messages.
			ArgumentNullException.ThrowIfNull(translationSource);
			ArgumentNullException.ThrowIfNull(source);

			try
			{
				// Пусть ОС сама выберет браузер, который открывает .html
				Process.Start(new ProcessStartInfo
				{
					FileName = source.AbsoluteUri,
					UseShellExecute = true
				});
			}
			catch(InvalidOperationException ex)
			{
				// Both handlers show the same localized title and generic text, and pass the
				// exception along so its details are available.
				Msg.Error(translationSource[Strings.HtmlViewerTitle], translationSource[Strings.HtmlViewer_Error_Generic], null, ex);
			}
			catch(System.ComponentModel.Win32Exception ex)
			{
				Msg.Error(translationSource[Strings.HtmlViewerTitle], translationSource[Strings.HtmlViewer_Error_Generic], null, ex);
			}
			return Task.CompletedTask;
		}

		private static Task OpenHtmlInDefaultBrowserAsync(ITranslationSource translationSource, string html)
		{
			ArgumentNullException.ThrowIfNull(translationSource);
			if(string.IsNullOrWhiteSpace(html))
				throw new ArgumentException("Value cannot be null or whitespace.", "html");

			try
			{
				var appInfo = HostManager.GetRequiredService<IAppInfo>();
				var tempDir = appInfo.LocalUpdatesPath;
				// A new GUID in "N" form (32 hex digits, no hyphens) gives each call its own file
				// under LocalUpdatesPath, so repeated calls never overwrite each other.
				var file = Path.Combine(tempDir, $"html-{Guid.NewGuid():N}.html");
				File.WriteAllText(file, html, Encoding.UTF8);

				var uri = new Uri(file);
				Process.Start(new ProcessStartInfo
				{
					FileName = uri.AbsoluteUri,
					UseShellExecute = true // откроется associated приложением (браузером)
				});
			}
			catch(IOException ex) { Msg.Error(translationSource[Strings.HtmlViewerTitle], translationSource[Strings.HtmlViewer_Error_Generic], null, ex); }
			catch(UnauthorizedAccessException ex) { Msg.Error(translationSource[Strings.HtmlViewerTitle], translationSource[Strings.HtmlViewer_Error_Generic], null, ex); }
			catch(InvalidOperationException ex) { Msg.Error(translationSource[Strings.HtmlViewerTitle], translationSource[Strings.HtmlViewer_Error_Generic], null, ex); }
			catch(System.ComponentModel.Win32Exception ex) { Msg.Error(translationSource[Strings.HtmlViewerTitle], translationSource[Strings.HtmlViewer_Error_Generic], null, ex); }
			// All work runs synchronously, so the returned task is already completed.
			return Task.CompletedTask;
		}
	}
}

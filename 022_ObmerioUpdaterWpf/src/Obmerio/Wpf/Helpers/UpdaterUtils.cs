/*
 * Runs the application's update flow and keeps its progress in the persisted "AutoUpdateSettings"
 * object. First it drops pending paths whose files are gone and offers any update already found or
 * downloaded. Then it decides from the trigger and schedule whether to query the update service.
 * If there is a new update, it caches the release notes and license under the local updates
 * folder, asks through HTML dialogs, downloads the installer with a progress window and runs it
 * silently. Settings are saved after each change, so a later call or the next start can resume
 * from the pending fields. A successful install shuts the WPF application down.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Updater;
using Obmerio.Updater.Wpf.ViewModels;
using Obmerio.Updater.Wpf.Views;
using Obmerio.Wpf.Windows;

namespace Obmerio.Wpf.Helpers
{
	public static class UpdaterUtils
	{
		/// <summary>
		/// Reads the whole response into memory and writes it to IAppInfo.LocalUpdatesPath under
		/// fileName, overwriting any file of that name. Returns the full path. Any failure in
		/// download, service lookup or write, including cancellation, returns null, so callers test
		/// the result instead of catching. Argument checks run before the try, so those exceptions
		/// still reach the caller.
		/// </summary>
		private static async Task<string> CacheUrlToFileAsync(
			HttpClient httpClient,
			Uri url,
			string fileName,
			System.Threading.CancellationToken cancellationToken)
		{
			ArgumentNullException.ThrowIfNull(httpClient);
			ArgumentNullException.ThrowIfNull(url);
			if (string.IsNullOrWhiteSpace(fileName))
				throw new ArgumentException("Value cannot be null or whitespace.", nameof(fileName));

			try
			{
				var data = await httpClient.GetByteArrayAsync(url, cancellationToken);
				var appInfo = HostManager.GetRequiredService<IAppInfo>();
				var fullPath = Path.Combine(appInfo.LocalUpdatesPath, fileName);
				await File.WriteAllBytesAsync(fullPath, data, cancellationToken);
				return fullPath;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Best-effort removal of cached files after an install: a null, whitespace or missing path
		/// does nothing, and any IO error is swallowed.
		/// </summary>
		private static void TryDeleteFile(string path)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(path) && File.Exists(path))
					File.Delete(path);
			}
			catch
			{
				// ignore
			}
		}

		/// <summary>
		/// Stored in settings as text and turned back into this enum by
		/// GetAutoUpdatePeriodFromSetting.
		/// </summary>
		public enum AutoUpdatePeriod
		{
			OnStartup,
			Daily,
			Weekly
		}

		/// <summary>
		/// Describes what started a check. Every value except Automatic skips the schedule.
		/// UserDownload skips the pending-installer offer and the download question. UserInstall
		/// installs a pending installer without the install prompt.
		/// </summary>
		public enum UpdateCheckTrigger
		{
			Automatic,
			UserCheckNow,
			UserDownload,
			UserInstall
		}

		/// <summary>
		/// Parses the name case-insensitively. Null, empty or unknown text falls back to OnStartup,
		/// so an unreadable setting means a check on every automatic call.
		/// </summary>
		private static AutoUpdatePeriod GetAutoUpdatePeriodFromSetting(string value)
		{
			if (Enum.TryParse<AutoUpdatePeriod>(value, ignoreCase: true, out var p))
				return p;

			return AutoUpdatePeriod.OnStartup;
		}

		/// <summary>
		/// Decides whether an automatic check is due. It returns true at once for OnStartup or when
		/// no check was ever stored (default time). Weekly needs both the configured weekday
		/// (judged in UTC) and at least 24 hours since the last check. For example, weekDay 1
		/// (Monday) with the last check a week earlier returns true on Monday and false on Tuesday.
		/// </summary>
		private static bool ShouldCheckForUpdatesNow(
			AutoUpdatePeriod period,
			int weekDay,
			DateTime lastCheckedUtc)
		{
			if (period == AutoUpdatePeriod.OnStartup)
				return true;

			var now = DateTime.UtcNow;
			if (lastCheckedUtc == default)
				return true;

			if (period == AutoUpdatePeriod.Daily)
			{
				// The window counts from the exact time of the last check. A check at 09:00 makes
				// a call at 08:59 the next day return false.
				return (now - lastCheckedUtc) >= TimeSpan.FromDays(1);
			}

			if (period == AutoUpdatePeriod.Weekly)
			{
				// Out-of-range weekDay values are clamped, so 9 becomes 6 (Saturday) and -1
				// becomes 0 (Sunday).
				var targetDay = (DayOfWeek)Math.Clamp(weekDay, 0, 6);
				if (now.DayOfWeek != targetDay)
					return false;

				return (now - lastCheckedUtc) >= TimeSpan.FromDays(1);
			}

			// Reached only for period values outside the three named ones, which are then always
			// checked.
			return true;
		}

		/// <summary>
		/// Overload used for checks the user did not ask for; it applies the schedule.
		/// </summary>
		public static Task CheckForUpdatesAsync(ITranslationSource translationSource)
			=> CheckForUpdatesAsync(translationSource, UpdateCheckTrigger.Automatic);

		public static async Task CheckForUpdatesAsync(ITranslationSource translationSource, UpdateCheckTrigger trigger)
		{
			ArgumentNullException.ThrowIfNull(translationSource);

			var userSettingsManager = HostManager.GetRequiredService<IUserSettingsManager>();
			// Returns a fresh default AutoUpdateSettings when nothing is stored. The same key is
			// used for every save below, so each SetObject replaces the whole object.
			var updateSettings = userSettingsManager.GetObject(
				"AutoUpdateSettings",
				new AutoUpdateSettings());

			bool restartApp = false;

			bool changed = false;

			// Validate pending paths: if Setup, release notes or RTF file is missing, clear pending metadata to avoid inconsistent state
			if (!string.IsNullOrWhiteSpace(updateSettings.PendingInstallerPath) && !File.Exists(updateSettings.PendingInstallerPath))
			{
				updateSettings.PendingInstallerPath = null;
				changed = true;
			}

			if (!string.IsNullOrWhiteSpace(updateSettings.PendingReleaseNotesHtmlPath) && !File.Exists(updateSettings.PendingReleaseNotesHtmlPath))
			{
				updateSettings.PendingReleaseNotesHtmlPath = null;
				changed = true;
			}

			if (!string.IsNullOrWhiteSpace(updateSettings.PendingLicenseRtfPath) && !File.Exists(updateSettings.PendingLicenseRtfPath))
			{
				updateSettings.PendingLicenseRtfPath = null;
				changed = true;
			}

			// Saved only when at least one stale path was cleared.
			if (changed)
				userSettingsManager.SetObject("AutoUpdateSettings", updateSettings);
			// Any user-started trigger bypasses the schedule check further down.
			bool forceCheck = trigger == UpdateCheckTrigger.UserCheckNow ||
				trigger == UpdateCheckTrigger.UserDownload ||
				trigger == UpdateCheckTrigger.UserInstall;
            bool forceDownloadFlow = trigger == UpdateCheckTrigger.UserDownload;
            bool forceInstallFlow = trigger == UpdateCheckTrigger.UserInstall;

            // A found update that has not been downloaded yet: ask the user before downloading it
            if (forceCheck && !forceInstallFlow &&
                string.IsNullOrWhiteSpace(updateSettings.PendingInstallerPath) &&
                !string.IsNullOrWhiteSpace(updateSettings.PendingVersion) &&
                !string.IsNullOrWhiteSpace(updateSettings.PendingReleaseNotesUrl))
            {
                // Reached when a user check finds an update that was recorded but has no installer
                // yet. With UserDownload or AskBeforeDownload off, it falls through without
                // asking. A Yes here does not download directly: the service is still queried
                // below.
                if (!forceDownloadFlow && updateSettings.AskBeforeDownload)
                {
                    var pendingDownloadTitle = translationSource["Update_Available_Title"];
                    if (string.IsNullOrWhiteSpace(pendingDownloadTitle)) pendingDownloadTitle = "Update available";

                    var message = translationSource["Update_PendingDownload_Message"];
                    if (string.IsNullOrWhiteSpace(message))
                        message = "An update was found but has not been downloaded yet. Do you want to download it now?";

					// Load cached release notes from the HTML file when available
					var releaseNotesCachedHtml = "";
					// If reading the cached notes fails, they stay empty, so the dialog shows the
					// release-notes link instead.
					try
					{
						if (!string.IsNullOrWhiteSpace(updateSettings.PendingReleaseNotesHtmlPath) && System.IO.File.Exists(updateSettings.PendingReleaseNotesHtmlPath))
							releaseNotesCachedHtml = await System.IO.File.ReadAllTextAsync(updateSettings.PendingReleaseNotesHtmlPath);
					}
					catch { releaseNotesCachedHtml = ""; }

					var titleNotes = string.IsNullOrWhiteSpace(updateSettings.PendingTitle) ? (translationSource["Update_ReleaseNotes_Title"] ?? "Release notes") : updateSettings.PendingTitle;
					// A default release time stands for "unknown" and leaves out the time
					// paragraph. Other values are shown as year-month-day hour:minute with a UTC
					// suffix.
					var releaseTime = updateSettings.PendingReleaseTimeUtc == default ? null : updateSettings.PendingReleaseTimeUtc.ToString("yyyy-MM-dd HH:mm 'UTC'");
					var descriptionHtml = string.IsNullOrWhiteSpace(updateSettings.PendingDescription) ? string.Empty : $"<p style='white-space:pre-wrap'>{EncodeHtml(updateSettings.PendingDescription)}</p>";
					var releaseTimeHtml = string.IsNullOrWhiteSpace(releaseTime) ? string.Empty : $"<p><b>{EncodeHtml(translationSource["Update_ReleaseTime"] ?? "Release time")}</b>: {EncodeHtml(releaseTime)}</p>";
					var viewNotesLink = string.IsNullOrWhiteSpace(updateSettings.PendingReleaseNotesUrl) ? string.Empty : $"<p><a href='{EncodeHtml(updateSettings.PendingReleaseNotesUrl)}'>{EncodeHtml(translationSource["Update_ViewReleaseNotes"] ?? "View release notes")}</a></p>";
					// Cached notes are inserted as stored HTML and replace the link; the link
					// appears only when no cached notes could be read.
					var releaseNotesHtmlCombined = string.IsNullOrWhiteSpace(releaseNotesCachedHtml) ? ("<hr/>" + viewNotesLink) : ("<hr/>" + releaseNotesCachedHtml);

					var pendingMessage = $"<div style='font-family:Segoe UI; font-size:13px'>\n\t\t\t\t<p>{EncodeHtml(message)}</p>\n\t\t\t\t<h3 style='margin:0 0 6px 0'>{EncodeHtml(titleNotes)}</h3>\n\t\t\t\t<p><b>{EncodeHtml(translationSource["Update_LatestVersion"] ?? "Latest")}</b>: {EncodeHtml(updateSettings.PendingVersion)}</p>\n\t\t\t\t{releaseTimeHtml}\n\t\t\t\t{descriptionHtml}\n\t\t\t\t{releaseNotesHtmlCombined}\n\t\t\t</div>";

                    var pendingAnswer = HtmlMessageBox.Show(
                        pendingDownloadTitle,
                        pendingMessage,
                        System.Windows.MessageBoxButton.YesNo,
                        new HtmlMessageBox.Options(640, 400),
                        System.Windows.MessageBoxImage.Question,
                        System.Windows.Application.Current?.MainWindow);

                    // Any answer other than Yes, including closing the dialog, ends the whole call
                    // with the pending metadata left in place.
                    if (pendingAnswer != true)
                        return;

                    // Set after the user has already agreed to download, so the second download
                    // question further down is not shown.
                    restartApp = true;
                }
            }

            // If a previously downloaded installer exists and not explicitly requested download, offer to install it
			if (trigger != UpdateCheckTrigger.UserDownload && !string.IsNullOrWhiteSpace(updateSettings.PendingInstallerPath) && File.Exists(updateSettings.PendingInstallerPath))
			{
				// Installs without a prompt either on an explicit UserInstall or when AutoInstall
				// is on and AskBeforeInstall is off. Only in that case is the license shown here.
				var autoInstallNow = trigger == UpdateCheckTrigger.UserInstall || (updateSettings.AutoInstall && !updateSettings.AskBeforeInstall);

				// If a license is present and the install runs without asking, show it for user confirmation
				if (autoInstallNow && !string.IsNullOrWhiteSpace(updateSettings.PendingLicenseRtfPath) && File.Exists(updateSettings.PendingLicenseRtfPath))
				{
					try
					{
						// If the license file cannot be read, the catch below skips the license
						// step. A declined license still ends the call before anything is
						// installed.
						var rtfBytes = await File.ReadAllBytesAsync(updateSettings.PendingLicenseRtfPath);
						var licenseAccepted = Msg.ConfirmRtfLicense(
							translationSource["License"] ?? "License",
							rtfBytes,
							System.Windows.Application.Current?.MainWindow);

						if (!licenseAccepted)
							return;
					}
					catch
					{
						// if reading license fails, continue with install prompt
					}
				}

					var pendingTitle = translationSource["Update_Pending_Title"];
					if (string.IsNullOrWhiteSpace(pendingTitle)) pendingTitle = "Pending update";
					var pendingMessage = translationSource["Update_Pending_Message"];
					if (string.IsNullOrWhiteSpace(pendingMessage)) pendingMessage = "A downloaded update is waiting to be installed. Do you want to install it now?";
					// UserInstall skips the confirmation. A No leads to the else branch, which
					// returns. While a downloaded installer exists, no new update query is made
					// for any trigger other than UserDownload.
					if (forceInstallFlow || Msg.Confirm(pendingTitle, pendingMessage) == System.Windows.MessageBoxResult.Yes)
					{
						var installOrchestrator = HostManager.GetRequiredService<UpdateInstallOrchestrator>();
						// An exit code of 0 counts as success; any other code is reported to the
						// user.
						var code = await installOrchestrator.RunSilentInstallerAsync(updateSettings.PendingInstallerPath);
						if (code == 0)
						{
							// Clears every pending field and deletes the cached notes and license,
							// then saves before Shutdown, so the next start does not offer the
							// same update again.
							updateSettings.PendingInstallerPath = null;
							updateSettings.PendingVersion = null;
							updateSettings.PendingReleaseNotesUrl = null;
							updateSettings.PendingLicenseUrl = null;

							// remove cached files
							TryDeleteFile(updateSettings.PendingReleaseNotesHtmlPath);
							TryDeleteFile(updateSettings.PendingLicenseRtfPath);
							updateSettings.PendingReleaseNotesHtmlPath = null;
							updateSettings.PendingLicenseRtfPath = null;
							updateSettings.PendingReleaseTimeUtc = default;
							updateSettings.PendingTitle = null;
							updateSettings.PendingDescription = null;
							userSettingsManager.SetObject("AutoUpdateSettings", updateSettings);
							System.Windows.Application.Current?.Shutdown();
							return;
						}

						// A non-zero code leaves PendingInstallerPath set, so the next call offers
						// the same installer again.
						Msg.Alert(pendingTitle, string.Format(translationSource["Update_Install_Failed"] ?? "Update installation failed. Code: {0}", code));
						return;
					}
				else
				{
					return;
				}
			}

			// Only automatic checks follow the schedule.
			if (trigger == UpdateCheckTrigger.Automatic)
			{
				var period = GetAutoUpdatePeriodFromSetting(updateSettings.Period);
				if (!ShouldCheckForUpdatesNow(period, updateSettings.WeekDay, updateSettings.LastCheckedUtc))
					return;
			}
			// The check time is stamped and saved before the network query, so a failed query
			// still counts as a check for Daily and Weekly.
			updateSettings.LastCheckedUtc = DateTime.UtcNow;
			userSettingsManager.SetObject("AutoUpdateSettings", updateSettings);

			IUpdateService updateService;
			UpdateInstallOrchestrator orchestrator;
			// If either service cannot be resolved, the call ends without any message.
			try
			{
				updateService = HostManager.GetRequiredService<IUpdateService>();
				orchestrator = HostManager.GetRequiredService<UpdateInstallOrchestrator>();
			}
			catch
			{
				return;
			}

			var manifestUrl = new Uri("https://updates.example/app/UpdateManifest.json", UriKind.Absolute);
			var autoDownload = updateSettings.AutoDownload;
			var askBeforeDownload = updateSettings.AskBeforeDownload;
			var autoInstall = updateSettings.AutoInstall;
			var askBeforeInstall = updateSettings.AskBeforeInstall;

			UpdateDecision decision;
			// Any failure while querying the manifest ends the call silently; nothing pending is
			// changed.
			try
			{
				decision = await updateService.CheckForUpdatesAsync(manifestUrl);
			}
			catch
			{
				return;
			}

			// With no update, or no installer address, nothing is cached and earlier pending
			// fields are kept.
			if (!decision.HasUpdate || decision.InstallerUrl == null)
			{
				return;
			}

			var httpClient = HostManager.GetRequiredService<HttpClient>();
			// The version goes into the cached file names, so each version gets its own files and
			// a repeated check for the same version overwrites them.
			var versionPart = decision.LatestVersion.ToString();
			if (decision.ReleaseNotesUrl != null)
			{
				var cached = await CacheUrlToFileAsync(httpClient, decision.ReleaseNotesUrl, $"ReleaseNotes-{versionPart}.html", System.Threading.CancellationToken.None);
				// If caching fails, the stored path is left unchanged.
				if (!string.IsNullOrWhiteSpace(cached)) updateSettings.PendingReleaseNotesHtmlPath = cached;
			}
			if (decision.LicenseUrl != null)
			{
				var cachedLicense = await CacheUrlToFileAsync(httpClient, decision.LicenseUrl, $"License-{versionPart}.rtf", System.Threading.CancellationToken.None);
				if (!string.IsNullOrWhiteSpace(cachedLicense)) updateSettings.PendingLicenseRtfPath = cachedLicense;
			}

			// persist pending metadata early so other calls can reference it (release notes URL, etc.)
			updateSettings.PendingVersion = decision.LatestVersion?.ToString();
			updateSettings.PendingReleaseNotesUrl = decision.ReleaseNotesUrl?.ToString();
			updateSettings.PendingLicenseUrl = decision.LicenseUrl?.ToString();
			// A missing release time is stored as default, which the pending-download dialog
			// treats as unknown.
			updateSettings.PendingReleaseTimeUtc = decision.ReleaseTimeUtc?.UtcDateTime ?? default;
			updateSettings.PendingTitle = decision.Title;
			updateSettings.PendingDescription = decision.Description;
			// Saved before any prompt, so a declined download can be offered again through the
			// pending-download branch on a later user check.
			userSettingsManager.SetObject("AutoUpdateSettings", updateSettings);

			var title = translationSource["Update_Available_Title"];
			if (string.IsNullOrWhiteSpace(title)) title = "Update available";

			// اگر کاربر قبلاً تنظیم کرده باشد که داونلود/نصب به صورت خودکار و بی‌سؤال باشد،
			// و دیالوگ سؤال برای دانلود/نصب فعال نباشد، مستقیماً ادامه می‌دهیم.
			if ((!autoDownload || askBeforeDownload) && !restartApp && !forceDownloadFlow)
			{
				// Placeholder {0} receives the current version and {1} the latest.
				var askMessage = string.Format(
					translationSource["Update_Available_Message"] ?? "A new version is available. Current: {0} - Latest: {1}. Do you want to download now?",
					decision.CurrentVersion,
					decision.LatestVersion);

				// cached release notes (already downloaded and cached above when available)
				var releaseNotesCached = "";
				try
				{
					if (!string.IsNullOrWhiteSpace(updateSettings.PendingReleaseNotesHtmlPath) && System.IO.File.Exists(updateSettings.PendingReleaseNotesHtmlPath))
						releaseNotesCached = await System.IO.File.ReadAllTextAsync(updateSettings.PendingReleaseNotesHtmlPath);
				}
				catch { releaseNotesCached = ""; }

				// Builds the same dialog layout as the pending-download branch, but from the fresh
				// decision instead of the stored fields.
				var releaseTitle = string.IsNullOrWhiteSpace(decision.Title) ? (translationSource["Update_ReleaseNotes_Title"] ?? "Release notes") : decision.Title;
				var releaseTime = decision.ReleaseTimeUtc?.UtcDateTime.ToString("yyyy-MM-dd HH:mm 'UTC'");
				var descriptionHtml = string.IsNullOrWhiteSpace(decision.Description) ? string.Empty : $"<p style='white-space:pre-wrap'>{EscapeHtml(decision.Description)}</p>";
				var releaseTimeHtml = string.IsNullOrWhiteSpace(releaseTime) ? string.Empty : $"<p><b>{EscapeHtml(translationSource["Update_ReleaseTime"] ?? "Release time")}</b>: {EscapeHtml(releaseTime)}</p>";
				var viewNotesLink = decision.ReleaseNotesUrl == null ? string.Empty : $"<p><a href='{EscapeHtml(decision.ReleaseNotesUrl.ToString())}'>{EscapeHtml(translationSource["Update_ViewReleaseNotes"] ?? "View release notes")}</a></p>";
				var releaseNotesHtmlCombined = string.IsNullOrWhiteSpace(releaseNotesCached) ? "<hr/>" + viewNotesLink : ("<hr/>" + releaseNotesCached);

				var messageHtml = $"<div style='font-family:Segoe UI; font-size:13px'>\n\t\t\t\t<p>{EscapeHtml(askMessage)}</p>\n\t\t\t\t<h3 style='margin:0 0 6px 0'>{EscapeHtml(releaseTitle)}</h3>\n\t\t\t\t<p><b>{EscapeHtml(translationSource["Update_CurrentVersion"] ?? "Current")}</b>: {EscapeHtml(decision.CurrentVersion?.ToString())}<br/>\n\t\t\t\t   <b>{EscapeHtml(translationSource["Update_LatestVersion"] ?? "Latest")}</b>: {EscapeHtml(decision.LatestVersion?.ToString())}</p>\n\t\t\t\t{releaseTimeHtml}\n\t\t\t\t{descriptionHtml}\n\t\t\t\t{releaseNotesHtmlCombined}\n\t\t\t</div>";

				var askAnswer = HtmlMessageBox.Show(
					title,
					messageHtml,
					System.Windows.MessageBoxButton.YesNo,
					new HtmlMessageBox.Options(640, 400),
					System.Windows.MessageBoxImage.Question,
					System.Windows.Application.Current?.MainWindow);

				// Declining keeps the saved pending metadata and cached files.
				if (askAnswer != true)
					return;
			}

			// Starts indeterminate; the progress callback switches to a percentage once the total
			// size is known.
			var viewModel = new UpdateDownloadViewModel
			{
				Message = translationSource["Update_Downloading"] ?? "Downloading update...",
				IsIndeterminate = true,
				ProgressPercent = 0
			};

			// The window is shown modelessly, so the code keeps running and closes it itself on
			// every exit path below.
			var window = new SimpleWindow
			{
				Title = title,
				Owner = System.Windows.Application.Current?.MainWindow,
				Content = new UpdateDownloadView { DataContext = viewModel },
				ResizeMode = System.Windows.ResizeMode.NoResize,
				SizeToContent = System.Windows.SizeToContent.WidthAndHeight,
				Height = 180,
				ShowInTaskbar = false,
				WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner
			};

			window.Show();

			try
			{
				// A Progress created on the UI thread posts its callbacks back to that thread, so
				// the view model can be updated directly. Example: 5,000,000 of 20,000,000 bytes
				// gives 25%. An unknown or zero total stays indeterminate.
				var progress = new Progress<(long BytesReceived, long? TotalBytes)>(p =>
				{
					viewModel.BytesReceived = p.BytesReceived;
					viewModel.TotalBytes = p.TotalBytes;

					if (p.TotalBytes != null && p.TotalBytes.Value > 0)
					{
						viewModel.IsIndeterminate = false;
						viewModel.ProgressPercent = (p.BytesReceived * 100.0) / p.TotalBytes.Value;
					}
					else
					{
						viewModel.IsIndeterminate = true;
					}
				});

				var installerPath = await orchestrator.DownloadInstallerAsync(decision.InstallerUrl, progress);

				// Recorded right away, so a declined or interrupted install still leaves the
				// installer offered on a later call.
				updateSettings.PendingInstallerPath = installerPath;
				userSettingsManager.SetObject("AutoUpdateSettings", updateSettings);

				// Ask for license consent and install confirmation unless the install is set to run without asking
				if (!autoInstall || askBeforeInstall)
				{
					var installTitle = translationSource["Update_Install_Confirm_Title"];
					if (string.IsNullOrWhiteSpace(installTitle)) installTitle = title;
					var installMessage = translationSource["Update_Install_Confirm_Message"];
					if (string.IsNullOrWhiteSpace(installMessage))
						installMessage = "Download completed. Do you want to install the update now?";

					// If there's a license and user not force-downloading, show RTF license for consent
					if (trigger != UpdateCheckTrigger.UserDownload && decision.LicenseUrl != null)
					{
                        byte[] rtfBytes;
                        // Prefers the cached license file and downloads it again only if that file
                        // is missing. A failure here throws into the outer catch, which closes the
                        // window and shows an error.
                        if (!string.IsNullOrWhiteSpace(updateSettings.PendingLicenseRtfPath) && System.IO.File.Exists(updateSettings.PendingLicenseRtfPath))
                        {
                            rtfBytes = await File.ReadAllBytesAsync(updateSettings.PendingLicenseRtfPath);
                        }
                        else
                        {
                            var licenseClient = HostManager.GetRequiredService<HttpClient>();
                            rtfBytes = await licenseClient.GetByteArrayAsync(decision.LicenseUrl);
                        }

                        var accepted = Msg.ConfirmRtfLicense(
                            translationSource["License"] ?? "License",
                            rtfBytes,
                            System.Windows.Application.Current?.MainWindow);
                        // A declined license closes the progress window but keeps the installer
                        // pending.
                        if (!accepted)
                        {
                            window.Close();
                            return;
                        }
					}

					// بسته نشدن پنجره قبلی؛ جایگزینی با پنجره سؤال نصب
					bool installConfirm = HtmlMessageBox.Show(installTitle,
						$"<div style='font-family:Segoe UI; font-size:13px'><p>{installMessage}</p></div>",
						System.Windows.MessageBoxButton.YesNo,
						System.Windows.MessageBoxImage.Question,
						System.Windows.Application.Current?.MainWindow) == true;
					// Declining also leaves the installer pending for a later call.
					if (!installConfirm)
					{
						window.Close();
						return;
					}
				}

				// داخل همان پنجره نمایش متن برای «در حال نصب»
				viewModel.Message = translationSource["Update_Installing"] ?? "Installing update...";
				// Installation time is unknown, so the bar shows no percentage.
				viewModel.IsIndeterminate = true;

				// On this path the pending fields and cached files are not cleared, unlike the
				// pending-install branch above.
				var installCode = await orchestrator.RunSilentInstallerAsync(installerPath);
				if (installCode == 0)
				{
					// بسته شدن نوار و ادامه
					window.Close();
					// The window is closed before Shutdown so that it does not outlive the
					// application.
					System.Windows.Application.Current?.Shutdown();
					// برنامه به‌روزرسانی خودش برنامه جدید را باز می‌کند؛ فعلاً ادامه نمی‌دهیم
					return;
				}

				// اگر نصب لغو شد یا موفقیت‌آمیز نبود و کاربر سعی در ادامه داشت، نوار را ببند و خطا بده
				window.Close();
				// The failure code is shown; PendingInstallerPath stays set, so the next call
				// offers to install again.
				Msg.Alert(title,
					string.Format(translationSource["Update_Install_Failed"] ?? "Update installation failed. Code: {0}", installCode));
			}
			catch
			{
				// اگر به هر دلیل مراحل بسته نشده، پنجره را ببند
				try { window.Close(); } catch { }
				// Covers exceptions from download, license reading and installation alike, with
				// one generic message.
				Msg.Alert(title, translationSource["Update_Install_Error"] ?? "An error occurred while downloading or installing the update.");
			}
		}
		/// <summary>
		/// Replaces the ampersand first so the entities added by later replacements are not escaped
		/// twice. Null or empty input gives an empty string. Example: a&lt;b &amp; 'c' becomes
		/// a&amp;lt;b &amp;amp; &amp;#39;c&amp;#39;.
		/// </summary>
		private static string EscapeHtml(string value)
		{
			if (string.IsNullOrEmpty(value))
				return string.Empty;
			return value
				.Replace("&", "&amp;", StringComparison.Ordinal)
				.Replace("<", "&lt;", StringComparison.Ordinal)
				.Replace(">", "&gt;", StringComparison.Ordinal)
				.Replace("\"", "&quot;", StringComparison.Ordinal)
				.Replace("'", "&#39;", StringComparison.Ordinal);
		}
		/// <summary>
		/// Uses the same replacements in the same order as EscapeHtml; the pending-download dialog
		/// uses this one.
		/// </summary>
		private static string EncodeHtml(string value)
		{
			if (string.IsNullOrEmpty(value))
				return string.Empty;
			return value
				.Replace("&", "&amp;", StringComparison.Ordinal)
				.Replace("<", "&lt;", StringComparison.Ordinal)
				.Replace(">", "&gt;", StringComparison.Ordinal)
				.Replace("\"", "&quot;", StringComparison.Ordinal)
				.Replace("'", "&#39;", StringComparison.Ordinal);
		}
	}
}

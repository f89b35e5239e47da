using System;
using System.Windows;
using System.Windows.Input;

using Obmerio.Wpf.Helpers;

using Obmerio.Core.Common;

using DevExpress.Xpf.Core;

using static Obmerio.Primitives.Helpers.TranslationSource;

namespace Obmerio.Wpf.Windows
{
	public partial class MarkdownMessageBoxWindow : ThemedWindow
	{
		private static readonly ITranslationSource L = Instance;

		private string? _html;

		public readonly record struct ButtonSpec(
			string Text,
			bool? DialogResult,
			bool IsDefault = false,
			bool IsCancel = false
		);

		public MarkdownMessageBoxWindow()
		{
			InitializeComponent();

			Loaded += OnLoaded;
			PreviewKeyDown += OnPreviewKeyDown;

			// Default single OK button, so a caller that never calls SetButtons still gets a way
			// to close with a true result.
			SetButtons(new ButtonSpec(L["Common_Button_Ok"], true, IsDefault: true));
		}

		// ------------------------------------------------------------
		// API: botones dinámicos
		// ------------------------------------------------------------
		/// <summary>
		/// Configura los botones del diálogo.
		/// Si no se llama, queda por defecto un botón OK.
		/// </summary>
		public void SetButtons(params ButtonSpec[] buttons)
		{
			// Clearing first makes each call replace the buttons rather than append to them.
			ButtonsPanel.Children.Clear();

			if (buttons == null || buttons.Length == 0)
			{
				buttons = new[]
				{
					new ButtonSpec(L["Common_Button_Ok"], true, IsDefault: true)
				};
			}

			// Buttons appear left to right in array order, so the last spec sits at the right
			// edge.
			for (int i = 0; i < buttons.Length; i++)
			{
				var spec = buttons[i];

				var btn = new SimpleButton
				{
					Width = 110,
					IsDefault = spec.IsDefault,
					IsCancel = spec.IsCancel,

					// Separación entre botones (siempre el último pegado al borde)
					Margin = i == 0
						? new System.Windows.Thickness(0)
						: new System.Windows.Thickness(8, 0, 0, 0),

					Tag = spec.DialogResult,

					Content = new System.Windows.Controls.TextBlock { Text = spec.Text }
				};

				btn.Click += Button_Click;
				ButtonsPanel.Children.Add(btn);
			}
		}

		// ------------------------------------------------------------
		// Helpers: convención WPF para “confirm buttons”
		// ------------------------------------------------------------
		/// <summary>
		/// Si tu MessageBoxButton era YesNo (estilo WPF):
		/// - Habilita "No" (DialogResult = false) a la IZQUIERDA
		/// - Habilita "Yes" (DialogResult = true) a la DERECHA
		/// - Por defecto el botón por defecto (Enter) es "Yes"
		///
		/// Igual que en la convención actual de este proyecto.
		/// </summary>
		public void SetConfirmButtonsYesNo()
		{
			// No comes first with IsCancel, Yes last with IsDefault, so Enter answers true and Yes
			// sits at the right.
			SetButtons(
				new ButtonSpec(L["Common_Button_No"], false, IsCancel: true),
				new ButtonSpec(L["Common_Button_Yes"], true, IsDefault: true)
			);
		}

		/// <summary>
		/// Convierte markdown a HTML usando MarkdownHelper (Markdig).
		/// Luego se mostrará con Chromium.
		/// </summary>
		public void SetMarkdown(string markdown)
		{
			_html = MarkdownHelper.ConvertMarkdownToHtml(markdown);
		}

		/// <summary>
		/// Permite pasar directamente HTML (si ya lo tienes convertido).
		/// </summary>
		public void SetHtml(string? html)
		{
			// Blank HTML is stored as null so OnLoaded leaves the browser empty.
			_html = string.IsNullOrWhiteSpace(html) ? null : html;
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// The page is set only once, on Loaded, so SetMarkdown or SetHtml must be called
			// before the window is shown; later calls have no effect.
			if (string.IsNullOrWhiteSpace(_html))
				return;

			try
			{
				Browser.Address = HtmlHelper.ToDataUrl(_html);
			}
			catch (Exception ex)
			{
				Msg.Error("Markdown", "An unexpected error occurred while showing the markdown content.", null, ex);
			}
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			if (sender is not SimpleButton btn)
				return;

			// Tag holds the spec's DialogResult; a null result leaves DialogResult unset, so
			// ShowDialog returns false after Close.
			DialogResult = (bool?)(btn.Tag as bool?);
			Close();
		}

		private void OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Handled in PreviewKeyDown so Escape answers false even while the browser has focus,
			// regardless of any IsCancel button.
			if (e.Key != Key.Escape) return;

			// Escape = Cancel/No
			DialogResult = false;
			Close();
		}
		
		public void SetIcon(System.Windows.MessageBoxImage image)
		{
			// Any other image, including None, clears the window icon.
			Icon = image switch
			{
				MessageBoxImage.Error => ToImageSource(System.Drawing.SystemIcons.Error),
				MessageBoxImage.Warning => ToImageSource(System.Drawing.SystemIcons.Warning),
				MessageBoxImage.Information => ToImageSource(System.Drawing.SystemIcons.Information),
				MessageBoxImage.Question => ToImageSource(System.Drawing.SystemIcons.Question),
				_ => null
			};
		}

		private static System.Windows.Media.ImageSource? ToImageSource(System.Drawing.Icon icon)
		{
			return System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
				icon.Handle,
				Int32Rect.Empty,
				System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
		}
	}
}

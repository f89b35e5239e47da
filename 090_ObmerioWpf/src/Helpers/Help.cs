/*
 * Wires the standard Help command for every FrameworkElement to a help service, using attached
 * properties to say which help file, view name and keyword apply. CanExecute and Executed both
 * resolve the file name by walking up the visual tree from the element. When no file is found they
 * build one from the application namespace and the current UI culture. Before any lookup, Executed
 * narrows a Window source to its first CrudContentControl and then to that control's presented
 * content, so the lookups start at the hosted view.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Wpf.Helpers
{
	public static class Help
	{
		/// <summary>
		/// Attached string properties registered without metadata, so an unset element returns null
		/// and values are not inherited down the tree; FindFileName and FindViewName do the upward
		/// search instead.
		/// </summary>
		public static readonly DependencyProperty FileNameProperty;
		public static readonly DependencyProperty KeywordProperty;
		public static readonly DependencyProperty ViewNameProperty;

		static Help()
		{
			FileNameProperty = DependencyProperty.RegisterAttached("FileName", typeof(string), typeof(Help));
			KeywordProperty = DependencyProperty.RegisterAttached("Keyword", typeof(string), typeof(Help));
			ViewNameProperty = DependencyProperty.RegisterAttached("ViewName", typeof(string), typeof(Help));
			// The binding is added in the static constructor, so it takes effect once the class is
			// first touched, for example when XAML sets one of these properties; from then on it
			// serves Help for every FrameworkElement.
			CommandManager.RegisterClassCommandBinding(typeof(FrameworkElement), new CommandBinding(ApplicationCommands.Help, Executed, CanExecute));
		}

		public static string GetFileName(DependencyObject d)
		{
			return (string)d.GetValue(FileNameProperty);
		}

		public static void SetFileName(DependencyObject d, string value)
		{
			d.SetValue(FileNameProperty, value);
		}

		public static string GetKeyword(DependencyObject d)
		{
			return (string)d.GetValue(KeywordProperty);
		}

		public static void SetKeyword(DependencyObject d, string value)
		{
			d.SetValue(KeywordProperty, value);
		}

		public static string GetViewName(DependencyObject d)
		{
			return (string)d.GetValue(ViewNameProperty);
		}

		public static void SetViewName(DependencyObject d, string value)
		{
			d.SetValue(ViewNameProperty, value);
		}

		private static void CanExecute(object sender, CanExecuteRoutedEventArgs args)
		{
			var d = sender as FrameworkElement;
			if(d is not null)
			{
				var fileName = FindFileName(d);
				var l = System.Globalization.CultureInfo.CurrentUICulture.Name;
				if(string.IsNullOrEmpty(fileName))
				{
					var appInfo = HostManager.GetRequiredService<IAppInfo>();
					// Example: namespace Shop with UI culture de-DE gives Shop.de-DE.chm. This
					// string is never empty, so any FrameworkElement sender enables the command.
					fileName = $"{appInfo.AppNamespace}.{l}.chm";
				}
				if(!string.IsNullOrEmpty(fileName))
					args.CanExecute = true;
			}
		}

		private static void Executed(object sender, ExecutedRoutedEventArgs args)
		{
			var d = args.OriginalSource as DependencyObject;
			if(d is Window w)
			{
				// A window is replaced by its first CrudContentControl, if it has one, so help
				// relates to the content rather than the window frame.
				if(TreeHelper.FindChildren<CrudContentControl>(w).FirstOrDefault() is { } first)
					d = first;
			}
			if(d is CrudContentControl control)
			{
				Debug.Assert(VisualTreeHelper.GetChildrenCount(control) == 1);
				var presenter = VisualTreeHelper.GetChild(control, 0);
				if(presenter is ContentPresenter contentPresenter)
				{
					Debug.Assert(VisualTreeHelper.GetChildrenCount(contentPresenter) == 1);
					// The presenter's single child is the hosted view, so keyword, file and view
					// lookups start there and not at the container.
					d = VisualTreeHelper.GetChild(contentPresenter, 0);
				}
			}

			// The keyword is read from this element only; unlike the file and view names, its
			// parents are not searched.
			var keyword = GetKeyword(d);
			IHelpRequestService helpService;
			helpService = HostManager.GetRequiredService<IHelpRequestService>();

			var fileName = FindFileName(d);
			var l = System.Globalization.CultureInfo.CurrentUICulture.Name;
			if(string.IsNullOrEmpty(fileName))
			{
				var appInfo = HostManager.GetRequiredService<IAppInfo>();
				fileName = $"{appInfo.AppNamespace}.{l}.chm";
			}
			HelpRequestEventArgs eventArgs = new(fileName, FindViewName(d), keyword, null);
			helpService.Show(eventArgs);
		}

		/// <summary>
		/// Walks parent by parent up the visual tree and returns the first non-empty FileName, or
		/// null past the root.
		/// </summary>
		private static string FindFileName(DependencyObject? sender)
		{
			if(sender is not null)
			{
				var res = GetFileName(sender);
				if(!string.IsNullOrEmpty(res))
					return res;
				return FindFileName(VisualTreeHelper.GetParent(sender));
			}
			return null;
		}


		private static string FindViewName(DependencyObject? sender)
		{
			if(sender is not null)
			{
				var res = GetViewName(sender);
				if(!string.IsNullOrEmpty(res))
					return res;
				// Without an explicit ViewName, a CrudView supplies its runtime type name before
				// the search moves on to the parent.
				if(sender is CrudView crudView)
				{
					res = crudView.GetType().Name;
					if(!string.IsNullOrEmpty(res))
						return res;
				}
				return FindViewName(VisualTreeHelper.GetParent(sender));
			}
			return null;
		}
	}
}

/*
 * Holds the state of the classic help window as bindable properties, each stored in a private
 * field through SetProperty. Address starts at about:blank. The toolbar and status bar start
 * shown, while busy and both navigation flags start off. The text and path properties start as
 * empty strings rather than null, so bindings and string checks never see null unless a caller
 * assigns it.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.HtmlHelp.Wpf.ViewModels
{
	public class HtmlHelpClassicModel : BindableBase {

		public string Address { 
			get => address; 
			set => SetProperty(ref address, value);
		}

		public bool IsBusy { 
			get => isBusy; 
			set => SetProperty(ref isBusy, value);
		}

		public bool ShowToolbar { 
			get => showToolbar; 
			set => SetProperty(ref showToolbar, value);
		}

		public bool ShowStatusBar { 
			get => showStatusBar; 
			set => SetProperty(ref showStatusBar, value);
		}

		public bool CanGoBack { 
			get => canGoBack; 
			set => SetProperty(ref canGoBack, value);
		}

		public bool CanGoForward { 
			get => canGoForward; 
			set => SetProperty(ref canGoForward, value);
		}

		public string StatusText { 
			get => statusText; 
			set => SetProperty(ref statusText, value);
		}

		public string ChmFilePath { 
			get => chmFilePath; 
			set => SetProperty(ref chmFilePath, value);
		}

		public string DocumentId { 
			get => documentId; 
			set => SetProperty(ref documentId, value);
		}

		
		string address = "about:blank";
		bool isBusy = false;
		bool showToolbar = true;
		bool showStatusBar = true;
		bool canGoBack = false;
		bool canGoForward = false;
		string statusText = string.Empty;
		string chmFilePath = string.Empty;
		string documentId = string.Empty;
	}
}

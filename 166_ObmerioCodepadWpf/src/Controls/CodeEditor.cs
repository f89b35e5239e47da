/*
 * Wraps the AvalonEdit editor so its text, caret, selection and visible location can be bound as
 * WPF dependency properties and watched through PropertyChanged, and adds go-to-line, find and
 * replace dialogs. Values flow both ways. A binding or SetValue reaches a change callback that
 * writes into the base editor, while TextArea selection and caret events copy the editor's live
 * values back and announce the status-bar strings. Value comparisons, the _isSyncingSelection flag
 * and the static canScroll flag stop these two directions from feeding each other.
 */
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using Obmerio.Codepad.Wpf.Windows;
using Obmerio.Core.Common;
using Obmerio.Primitives.Helpers;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Obmerio.Codepad.Wpf.Controls
{
	/// <summary>
	/// CodeEditor
	/// </summary>
	public class CodeEditor : TextEditor, System.ComponentModel.INotifyPropertyChanged
	{
        // Multi-language
        static ITranslationSource L = Obmerio.Primitives.Helpers.TranslationSource.Instance;
		#region Member

		/// <summary>
		/// Static, so one flag is shared by every CodeEditor. The caret handler clears it while
		/// writing TextLocation, so only values set from outside scroll the view.
		/// </summary>
		static bool canScroll = true;

		#region Text

		/// <summary>
		/// Text <see cref="DependencyProperty"/>
		/// </summary>
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(CodeEditor),
				new PropertyMetadata((obj, args) =>
				{
					var target = (CodeEditor)obj;
					// Goes straight into the base editor's text. The hidden Text setter does not
					// call SetValue, so only bindings or SetValue on TextProperty reach this
					// callback.
					target.Text = (string)args.NewValue;
				}));
		#endregion

		#region CaretOffset

		/// <summary>
		/// CaretOffset <see cref="DependencyProperty"/>
		/// </summary>
		public static DependencyProperty CaretOffsetProperty =
			DependencyProperty.Register("CaretOffset", typeof(int), typeof(CodeEditor),
				new PropertyMetadata((obj, args) =>
				{
					var target = (CodeEditor)obj;
					// The cast reaches the base CaretOffset, because this class's CaretOffset
					// setter would call SetValue again. The comparison leaves the caret alone when
					// it is already there.
					if (target.CaretOffset != (int)args.NewValue)
						((TextEditor)target).CaretOffset = (int)args.NewValue;
				}));
		#endregion

		#region TextLocation

		/// <summary>
		/// TextLocation <see cref="DependencyProperty"/>
		/// </summary>
		public static readonly DependencyProperty TextLocationProperty =
			DependencyProperty.Register("TextLocation", typeof(TextLocation), typeof(CodeEditor),
				new PropertyMetadata((obj, args) =>
				{
					var target = (CodeEditor)obj;
                    TextLocation value = (TextLocation)args.NewValue;
					if (canScroll)
						target.ScrollTo(value.Line, value.Column);
                }));
		#endregion

		#region SelectionLength

		/// <summary>
		/// SelectionLength <see cref="DependencyProperty"/>
		/// </summary>
		public static readonly DependencyProperty SelectionLengthProperty =
			DependencyProperty.Register("SelectionLength", typeof(int), typeof(CodeEditor),
				new PropertyMetadata((obj, args) =>
				{
					var target = (CodeEditor)obj;
                    // Select raises SelectionChanged, whose handler writes SelectionStart and
                    // SelectionLength back. Without this check those writes would re-enter the
                    // callbacks.
                    if (target._isSyncingSelection) return;
					int value = (int)args.NewValue;
                    if (target.Document == null) return;
                    int currentLength = target.GetBaseSelectionLength();
                    // Equal when TextArea_SelectionChanged is only copying the editor's own length
                    // back.
                    if (currentLength == value) return;
                    try
                    {
                        target._isSyncingSelection = true;
                        // Keeps the start and changes the length. For example, start 10 with a new
                        // length of 5 selects offsets 10 to 15.
                        target.Select(target.GetBaseSelectionStart(), value);
                    }
                    finally
                    {
                        target._isSyncingSelection = false;
                    }
                }));
		#endregion

		#region SelectionStart

		/// <summary>
		/// SelectionStart <see cref="DependencyProperty"/>
		/// </summary>
		public static readonly DependencyProperty SelectionStartProperty =
			DependencyProperty.Register("SelectionStart", typeof(int), typeof(CodeEditor),
				new PropertyMetadata((obj, args) =>
				{
					var target = (CodeEditor)obj;
                    if (target._isSyncingSelection) return;
					int value = (int)args.NewValue;
                    if (target.Document == null) return;
                    int currentStart = target.GetBaseSelectionStart();
                    int currentLength = target.GetBaseSelectionLength();
                    if (currentStart == value) return;
                    try
                    {
                        target._isSyncingSelection = true;
                        // Moves the selection but keeps its length. Start 10, length 5 and a new
                        // start of 20 gives offsets 20 to 25.
                        target.Select(value, currentLength);
                    }
                    finally
                    {
                        target._isSyncingSelection = false;
                    }
				}));
		#endregion

		#region FilePath

		/// <summary>
		/// FilePath <see cref="DependencyProperty"/>
		/// </summary>
		public static readonly DependencyProperty FilePathProperty =
			DependencyProperty.Register("FilePath", typeof(string), typeof(CodeEditor),
				new PropertyMetadata(string.Empty));
		#endregion

		#endregion

		#region Private Member

        /// <summary>
        /// True only while a selection callback is inside its Select call. The finally blocks reset
        /// it even if Select throws.
        /// </summary>
        private bool _isSyncingSelection;

        #endregion

        #region Event

		/// <summary>
		/// Event when a property value changes
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Private Property

        /// <summary>
        /// Let the static callbacks, which cannot use the base keyword, read the base editor's
        /// selection.
        /// </summary>
        private int GetBaseSelectionStart() => base.SelectionStart;
        private int GetBaseSelectionLength() => base.SelectionLength;

        #endregion

        #region Public Function

        #region GoToLine

        /// <summary>
        /// Go to line
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool GoToLine(Window owner = null)
        {
            // Prefills the dialog with the last line number, or "1" when there is no document.
            CodeGotoDialog codeGotoDialog = new CodeGotoDialog { Owner = owner, LineNumber = Document?.LineCount.ToString() ?? "1" };
            // ShowDialog blocks and returns a nullable bool. Only an explicit true goes on, so
            // cancelling returns false.
            if (codeGotoDialog.ShowDialog() is true)
            {
                if (!int.TryParse(codeGotoDialog.LineNumber, out int lineNumber))
                {
                    return false;
                }

                if (Document is null || Document.LineCount <= 0)
                {
                    return false;
                }

                lineNumber = Math.Clamp(lineNumber, 1, Document.LineCount);
                ScrollToLine(lineNumber);

                DocumentLine line = Document.GetLineByNumber(lineNumber);
                // An empty selection at the line's first offset puts the caret at the start of the
                // line, and Focus returns keyboard input from the dialog.
                Select(line.Offset, 0);
                Focus();
                return true;
            }

            return false;
        }

        #endregion

        #region Find

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool Find(Window owner = null)
        {
            // Find and Replace need a document to search, so they return false without opening a
            // dialog.
            if(Document is null)
            {
                return false;
            }
            
            // The dialog searches this editor and starts with the selected text, or empty when
            // nothing is selected.
            CodeFindDialog codeFindDialog = new CodeFindDialog(this)
            {
                Owner           =   owner,
                TextToFind      =   SelectedText?.Length > 0 ? SelectedText : string.Empty
            };

            // Show is modeless, so true means the dialog opened, not that anything was found.
            // Editing can continue while it stays open.
            codeFindDialog.Show();
            return true;
        }

        #endregion

        #region Replace

        /// <summary>
        /// Replace
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool Replace(Window owner = null)
        {
            if (Document is null)
            {
                return false;
            }

            CodeReplaceDialog codeReplaceDialog = new CodeReplaceDialog(this)
            {
                Owner = owner,
                TextToFind = SelectedText?.Length > 0 ? SelectedText : string.Empty,
                TextToReplace = string.Empty
            };

            // Same as Find, with the replacement text starting empty.
            codeReplaceDialog.Show();
            return true;
        }

		#endregion

		#endregion
		#region Public Property

		#region Text

		/// <summary>
		/// Gets and Sets the same as <see cref="TextEditor.Text"/>
		/// </summary>
		public new string Text
        {
            // Bypasses TextProperty, so a value set here is not pushed to a binding on Text.
            get { return base.Text; }
            set { base.Text = value; }
        }
        #endregion

		#region Length

		/// <summary>
		/// Gets the same as <see cref="string.Length"/>
		/// </summary>
		public int Length
		{
			// Counts every character of the whole text, line breaks included. OnTextChanged
			// announces it.
			get { return Text.Length; }
		}

		/// <summary>
		/// String representation of <see cref="CodeEditor.Length"/>
		/// </summary>
		public string LengthText
		{
			get
			{
				// The template comes from the shared translation source by key and receives the
				// length as {0}.
				string template = L["CodeEditor_StatusBar_LengthFormat"];
				return string.Format(template, Length);
			}
		}

		#endregion

		#region CaretOffset

		/// <summary>
		/// Gets and Sets the same as <see cref="TextEditor.CaretOffset"/>
		/// </summary>
		public new int CaretOffset
        {
            get { return base.CaretOffset; }
            // Reading returns the live caret, but writing goes through CaretOffsetProperty so
            // bindings see it and the callback moves the caret.
            set { SetValue(CaretOffsetProperty, value); }
        }
        #endregion

		#region TextLocation

		/// <summary>
		/// Gets and Sets the same as <see cref="TextEditor.Document"/>.<see cref="TextDocument.GetLocation(int)"/>
		/// </summary>
		public TextLocation TextLocation
        {
            // Converts the selection start into a 1-based line and column. With nothing selected,
            // the base SelectionStart is the caret offset, so this follows the caret. Writing only
            // scrolls, and only while canScroll is set.
            get { return Document.GetLocation(SelectionStart); }
            set { SetValue(TextLocationProperty, value); }
        }
        #endregion

        #region SelectionLength

        /// <summary>
        /// Gets and Sets the same as <see cref="TextEditor.SelectionLength"/>
        /// </summary>
        public new int SelectionLength
        {
            get { return base.SelectionLength; }
            // The change callback applies the new length to the base editor's selection.
            set { SetValue(SelectionLengthProperty, value); }
        }

		/// <summary>
		/// String representation of <see cref="CodeEditor.SelectionLength"/>
		/// </summary>
		public string SelectionLengthText
		{
			get
			{
				string template = L["CodeEditor_StatusBar_SelectionFormat"];
				return string.Format(template, SelectionLength);
			}
		}

		/// <summary>
		/// String representation of <see cref="CodeEditor.TextLocation"/>
		/// </summary>
		public string LineColumnText
		{
			get
			{
				TextLocation textLocation = TextLocation;
				string template = L["CodeEditor_StatusBar_LineColumnFormat"];
				// The template receives line as {0} and column as {1}.
				return string.Format(template, textLocation.Line, textLocation.Column);
			}
		}
		#endregion

		#region SelectionStart

		/// <summary>
		/// Gets and Sets the same as <see cref="TextEditor.SelectionStart"/>
		/// </summary>
		public new int SelectionStart
        {
            get { return base.SelectionStart; }
            set { SetValue(SelectionStartProperty, value); }
        }
        #endregion
        
        #region FilePath

        /// <summary>
        /// Gets and Sets the path where the file exists on disk.
        /// </summary>
        public string FilePath
        {
            get { return (string)GetValue(FilePathProperty); }
            set { SetValue(FilePathProperty, value); }
        }
        #endregion
        #endregion
        #region Constructor

        /// <summary>
        /// Instantiates a CodeEditor
        /// </summary>
        public CodeEditor()
        {
            // Replaces the whole options object, so any other option keeps AvalonEdit's default.
            // Indentation is three columns and Tab inserts spaces.
            Options = new TextEditorOptions
            {
                IndentationSize     =       3,
                ConvertTabsToSpaces =       true
            };

            // These handlers copy edits made in the text area itself into the dependency
            // properties and PropertyChanged.
            TextArea.SelectionChanged += TextArea_SelectionChanged;
            TextArea.Caret.PositionChanged += TextArea_CaretPositionChanged;
        }

        #endregion
        #region Misc

		#region OnTextChanged

		/// <summary>
		/// Invokes the PropertyChange method if <see cref="CodeEditor.Text"/> changes
		/// </summary>
		/// <param name="e"></param>
		protected override void OnTextChanged(EventArgs e)
        {
            // Raised before the base call, which raises TextChanged.
            RaisePropertyChanged("Length");
			RaisePropertyChanged("LengthText");
			base.OnTextChanged(e);
        }
        #endregion       
		
        #region TextArea_SelectionChanged

		/// <summary>
		/// Invokes the PropertyChange method for <see cref="CodeEditor.TextLocation"/> or <see cref="CodeEditor.SelectionStart"/> when appropriate
		/// </summary>
		private void TextArea_SelectionChanged(object sender, EventArgs e)
        {
            // Pushes the base editor's current values into the dependency properties so bindings
            // update. The callbacks then find equal values and return without calling Select.
            SelectionStart = SelectionStart;
            SelectionLength = SelectionLength;
			
            RaisePropertyChanged("TextLocation");
			RaisePropertyChanged("SelectionLengthText");
		}
        #endregion

        #region TextArea_CaretPositionChanged

		/// <summary>
		/// Invokes the PropertyChange method for <see cref="CodeEditor.TextLocation"/> or <see cref="CodeEditor.SelectionStart"/> when appropriate
		/// </summary>
		private void TextArea_CaretPositionChanged(object sender, EventArgs e)
        {
			try
			{
                // Cleared so the callback records the caret's position without scrolling. Finally
                // restores the flag even if the assignment throws.
                canScroll = false;
				TextLocation = TextLocation;
			}
			finally
			{
				canScroll = true;
			}
			// LineColumnText is derived from TextLocation, so both are announced after the flag is
			// restored.
			RaisePropertyChanged("TextLocation");
			RaisePropertyChanged("LineColumnText");
		}
        #endregion

        #region RaisePropertyChanged

        /// <summary>
        /// Invokes the PropertyChanged event
        /// </summary>
        /// <param name="caller"></param>
        public void RaisePropertyChanged([CallerMemberName] string caller = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));

        #endregion
        #endregion
    }
}

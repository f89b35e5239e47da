/*
 * Hosts a text editor with commands to open and save files, edit, find, go to a line, insert a
 * timestamp, zoom and preview printing; each CanExecute handler checks the editor's state. Text
 * comes in through the DocumentSource dependency property or the Open command, and goes out
 * through Save or the Text property. FileExtension picks syntax highlighting through a converter.
 * Command labels are refreshed from a shared localization source at construction, on each Loaded
 * and whenever that source raises PropertyChanged, and the subscription is dropped on Unloaded.
 * Find next and previous use an escaped regular expression that wraps around the text, and print
 * preview renders the text to an in-memory XPS package that stays registered until its window
 * closes.
 */
using ICSharpCode.AvalonEdit.Highlighting;
using Microsoft.Win32;
using Obmerio.Codepad.Wpf.Converters;
using Obmerio.Codepad.Wpf.Windows;
using Obmerio.Primitives.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;

namespace Obmerio.Codepad.Wpf.Controls
{
    public partial class CodeEditorUI : UserControl
    {
        /// <summary>
        /// Shared localization source; its indexer is read by key for dialog filters, window titles
        /// and command labels.
        /// </summary>
        private static readonly TranslationSource L = TranslationSource.Instance;

        /// <summary>
        /// Search text read by FindNext_Executed and FindPrevious_Executed; while it is null or
        /// empty, both fall back to opening the Find dialog.
        /// </summary>
        private string? _lastFindText;
        /// <summary>
        /// Re-entrancy guard for EditorCommand_Executed, set only while a command is being
        /// forwarded to the editor.
        /// </summary>
        private bool _isForwarding;

        /// <summary>
        /// Returns an empty string rather than null when the editor part is not yet available.
        /// </summary>
        public string Text => editor?.Text ?? string.Empty;

        #region DocumentSource

        public static readonly DependencyProperty DocumentSourceProperty = DependencyProperty.Register(
            nameof(DocumentSource),
            typeof(string),
            typeof(CodeEditorUI),
            new UIPropertyMetadata(
                null,
                new PropertyChangedCallback(DocumentSourcePropertyChanged)));

        public string DocumentSource
        {
            get => (string)GetValue(DocumentSourceProperty);
            set => SetValue(DocumentSourceProperty, value);
        }

        /// <summary>
        /// Pushes the new value into the editor one way; edits made in the editor are not written
        /// back to DocumentSource, and a null or non-string value clears the editor.
        /// </summary>
        private static void DocumentSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is not CodeEditorUI control) return;
            control.editor.Text = e.NewValue as string ?? string.Empty;
        }

        #endregion

        #region FileExtension

        public static readonly DependencyProperty FileExtensionProperty = DependencyProperty.Register(
            nameof(FileExtension),
            typeof(string),
            typeof(CodeEditorUI),
            new UIPropertyMetadata(
                null,
                new PropertyChangedCallback(FileExtensionPropertyChanged)));

        public string FileExtension
        {
            get => (string)GetValue(FileExtensionProperty);
            set => SetValue(FileExtensionProperty, value);
        }

        /// <summary>
        /// The converter output is cast with 'as', so any result that is not an
        /// IHighlightingDefinition sets SyntaxHighlighting to null.
        /// </summary>
        private static void FileExtensionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is not CodeEditorUI control) return;
            var conv = new FileExtensionToHighlightingConverter();
            control.editor.SyntaxHighlighting = conv.Convert(e.NewValue, typeof(IHighlightingDefinition), null, CultureInfo.InvariantCulture) as IHighlightingDefinition;
        }

        #endregion

        public CodeEditorUI()
        {
            InitializeComponent();

            Loaded += CodeEditorUI_Loaded;
            Unloaded += CodeEditorUI_Unloaded;
            // Applied here as well as on Loaded so the command labels are localized even before
            // the control first loads.
            ApplyLocalizedCommandTexts();
        }

        private void CodeEditorUI_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing before subscribing keeps exactly one handler attached when Loaded
            // fires more than once for the same control.
            L.PropertyChanged -= TranslationSource_PropertyChanged;
            L.PropertyChanged += TranslationSource_PropertyChanged;
            ApplyLocalizedCommandTexts();
        }

        private void CodeEditorUI_Unloaded(object sender, RoutedEventArgs e)
        {
            // The translation source is static, so a handler left attached would keep this control
            // reachable after it leaves the tree.
            L.PropertyChanged -= TranslationSource_PropertyChanged;
        }

        private void TranslationSource_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ApplyLocalizedCommandTexts();
        }

        private void ApplyLocalizedCommandTexts()
        {
            SetCommandText("FindNextCommand", "TextEditorUI_Toolbar_FindNext");
            SetCommandText("FindPreviousCommand", "TextEditorUI_Toolbar_FindPrevious");
            SetCommandText("GoToCommand", "TextEditorUI_Toolbar_GoTo");
            SetCommandText("TimeDateCommand", "TextEditorUI_Toolbar_TimeDate");
            SetCommandText("ZoomInCommand", "TextEditorUI_Toolbar_ZoomIn");
            SetCommandText("ZoomOutCommand", "TextEditorUI_Toolbar_ZoomOut");
            SetCommandText("ZoomResetCommand", "TextEditorUI_Toolbar_RestoreDefaultZoom");
            SetCommandText("PrintPreviewCommand", "TextEditorUI_Toolbar_PrintPreview");
        }

        /// <summary>
        /// Only resources that are RoutedUICommand instances are relabeled; a missing key or
        /// another resource type is skipped without error.
        /// </summary>
        private void SetCommandText(string resourceKey, string localizationKey)
        {
            if (Resources[resourceKey] is RoutedUICommand cmd)
            {
                cmd.Text = L[localizationKey];
            }
        }

        // --- File Menu Handlers ---
        private void New_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            editor.Text = string.Empty;
        }

        private void Open_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // CheckFileExists makes the dialog reject names of files that do not exist, so
            // ReadAllText gets an existing path.
            var dlg = new OpenFileDialog
            {
                Filter = L["CodeEditorUI_FileFilter"],
                FilterIndex = 1,
                CheckFileExists = true
            };
            if (dlg.ShowDialog() == true)
            {
                editor.Text = File.ReadAllText(dlg.FileName, Encoding.UTF8);
            }
        }

        private void Save_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var dlg = new SaveFileDialog
            {
                Filter = L["CodeEditorUI_FileFilter"],
                FilterIndex = 1
            };
            if (dlg.ShowDialog() == true)
            {
                // Always asks for a path, because no file name is kept from Open or an earlier
                // Save; Encoding.UTF8 writes a byte-order mark at the start of the file.
                File.WriteAllText(dlg.FileName, editor.Text ?? string.Empty, Encoding.UTF8);
            }
        }

        // --- Edit Menu Handlers ---
        private void EditorCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (editor == null)
            {
                e.CanExecute = false;
                e.Handled = true;
                return;
            }

            // Undo, Redo, Cut, Copy, Paste and SelectAll depend on editor state; any other command
            // bound to this handler is always enabled. For SelectAll, a null Text makes the lifted
            // comparison false.
            e.CanExecute = e.Command switch
            {
                _ when e.Command == ApplicationCommands.Undo => editor.CanUndo,
                _ when e.Command == ApplicationCommands.Redo => editor.CanRedo,
                _ when e.Command == ApplicationCommands.Cut => editor.SelectionLength > 0,
                _ when e.Command == ApplicationCommands.Copy => editor.SelectionLength > 0,
                _ when e.Command == ApplicationCommands.Paste => Clipboard.ContainsText(),
                _ when e.Command == ApplicationCommands.SelectAll => editor.Text?.Length > 0,
                _ => true
            };
            e.Handled = true;
        }

        private void EditorCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Forwarding with the editor as target raises the routed command there; if the editor
            // leaves it unhandled, it bubbles back to these bindings. The flag makes that nested
            // call return instead of recursing.
            if (editor == null || _isForwarding) return;
            try
            {
                _isForwarding = true;
                (e.Command as RoutedCommand)?.Execute(e.Parameter, editor);
                e.Handled = true;
            }
            finally
            {
                _isForwarding = false;
            }
        }

        private void Delete_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = editor != null && editor.SelectionLength > 0;
        }

        private void Delete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Removes only the selected range through the document; with no selection nothing is
            // deleted.
            if (editor.SelectionLength <= 0) return;
            editor.Document.Remove(editor.SelectionStart, editor.SelectionLength);
        }

        private void Find_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = editor != null && !string.IsNullOrEmpty(editor.Text);
        }

        private void Find_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // owner is null when the control is not hosted in a window.
            var owner = Window.GetWindow(this); // may be null
            editor.Find(owner);
        }

        private void Replace_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = editor != null && !string.IsNullOrEmpty(editor.Text);
        }

        private void Replace_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var owner = Window.GetWindow(this); // may be null
            editor.Replace(owner);
        }

        private void FindNext_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(_lastFindText))
            {
                Find_Executed(sender, e);
                return;
            }
            FindNext(_lastFindText, false, false, forward: true);
        }

        private void FindPrevious_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(_lastFindText))
            {
                Find_Executed(sender, e);
                return;
            }
            FindNext(_lastFindText, false, false, forward: false);
        }

        // --- Go To Menu Handlers ---
        private void GoTo_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled only when the editor has a document with at least one line.
            e.CanExecute = editor != null && editor.Document != null && editor.Document.LineCount > 0;
        }

        private void GoTo_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var owner = Window.GetWindow(this); // may be null
            // The field is pre-filled with the line count, which is the number of the last line.
            var dlg = new CodeGotoDialog
            {
                Owner = owner,
                LineNumber = editor?.Document?.LineCount.ToString() ?? "1"
            };

            if (dlg.ShowDialog() != true) return;
            // Input that is not a whole number closes the dialog without moving the caret.
            if (!int.TryParse(dlg.LineNumber, out var lineNum)) return;

            lineNum = Math.Clamp(lineNum, 1, editor.Document.LineCount);
            editor.ScrollToLine(lineNum);

            var line = editor.Document.GetLineByNumber(lineNum);
            // A zero-length selection at the line's start offset places the caret at column one
            // with nothing selected.
            editor.Select(line.Offset, 0);
            editor.Focus();
        }

        // --- Time/Date Menu Handlers ---
        private void TimeDate_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = editor != null;
        }

        private void TimeDate_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // "G" is the general date with long time, formatted in the current culture.
            var text = DateTime.Now.ToString("G");
            editor.Document.Insert(editor.CaretOffset, text);
            // Moves the caret forward by the length of the inserted text.
            editor.CaretOffset += text.Length;
            editor.Focus();
        }

        // --- Zoom Menu Handlers ---
        private void Zoom_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = editor != null;
        }

        private void ZoomIn_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Each step changes the size by one point, e.g. 39 becomes 40 and stays 40; zoom out
            // stops at 8 in the same way.
            editor.FontSize = Math.Min(40, editor.FontSize + 1);
        }

        private void ZoomOut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            editor.FontSize = Math.Max(8, editor.FontSize - 1);
        }

        private void ZoomReset_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            editor.FontSize = 14.0;
        }

        // --- File Menu Handlers ---
        private void PrintPreview_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = editor != null && !string.IsNullOrEmpty(editor.Text);
        }

        private void PrintPreview_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var flowDocument = DocumentPrinter.CreateFlowDocumentForEditor(editor);
            // 48 device-independent units is half an inch at 96 units per inch on every side of
            // the page.
            flowDocument.PagePadding = new Thickness(48);
            flowDocument.ColumnWidth = double.PositiveInfinity; // single column width = page width

            var fixedDocHandle = CreateFixedDocumentSequenceHandle(flowDocument);
            var viewer = new DocumentViewer { Document = fixedDocHandle.Document };

            var previewWindow = new Window
            {
                Title = L["CodeSimpleEditor_PrintPreview_Title"],
                Content = viewer,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive),
                Width = 900,
                Height = 700
            };

            // The viewer reads pages from the in-memory package, so the package stays registered
            // and open until the preview closes.
            previewWindow.Closed += (_, __) => fixedDocHandle.Dispose();
            previewWindow.ShowDialog();
        }

        /// <summary>
        /// Owns the in-memory XPS package, its backing stream and its pack URI registration for as
        /// long as the preview shows the document.
        /// </summary>
        private sealed class FixedDocumentSequenceHandle : IDisposable
        {
            private readonly Uri _packUri;
            private readonly Package _package;
            private readonly MemoryStream _stream;
            private bool _disposed;

            public FixedDocumentSequenceHandle(Uri packUri, Package package, MemoryStream stream, FixedDocumentSequence document)
            {
                _packUri = packUri;
                _package = package;
                _stream = stream;
                Document = document;
            }

            public FixedDocumentSequence Document { get; }

            /// <summary>
            /// Idempotent; each step has its own try so one failure does not stop the rest. Order
            /// matters: the URI is unregistered first, then the package is closed, then the stream
            /// is released.
            /// </summary>
            public void Dispose()
            {
                if (_disposed) return;
                _disposed = true;

                try { PackageStore.RemovePackage(_packUri); } catch { }
                try { _package.Close(); } catch { }
                try { _stream.Dispose(); } catch { }
            }
        }

        private static FixedDocumentSequenceHandle CreateFixedDocumentSequenceHandle(FlowDocument flowDocument)
        {
            DocumentPaginator paginator = ((IDocumentPaginatorSource)flowDocument).DocumentPaginator;
            var stream = new MemoryStream();
            Package package = Package.Open(stream, FileMode.Create, FileAccess.ReadWrite);
            // A new GUID per call gives each preview its own pack URI, so previews never overwrite
            // each other's registration.
            var packUri = new Uri($"pack://temp/{Guid.NewGuid():N}.xps");
            // Registering the package under its URI lets XpsDocument and the viewer resolve parts
            // addressed by that URI.
            PackageStore.AddPackage(packUri, package);

            using (var xpsDoc = new XpsDocument(package, CompressionOption.Fast, packUri.AbsoluteUri))
            {
                XpsDocumentWriter writer = XpsDocument.CreateXpsDocumentWriter(xpsDoc);
                writer.Write(paginator);
                // The package and stream are handed to the returned handle, which takes ownership
                // of both.
                return new FixedDocumentSequenceHandle(packUri, package, stream, xpsDoc.GetFixedDocumentSequence());
            }
        }

        // --- Helpers ---
        private void FindNext(string search, bool matchCase, bool wholeWord, bool forward)
        {
            var text = editor.Text ?? string.Empty;
            if (text.Length == 0) return;
            // Forward search starts just past the selection; backward search starts one character
            // before it. E.g. with "abc" selected at 3 in "abcabc", forward starts at 6 and
            // backward at 2.
            var startIndex = forward
                ? Math.Max(0, editor.SelectionStart + editor.SelectionLength)
                : Math.Max(0, editor.SelectionStart - 1);

            var regexOptions = RegexOptions.Compiled;
            if (!matchCase) regexOptions |= RegexOptions.IgnoreCase;

            // Escaping makes the search text match literally, so characters such as '.' or '(' are
            // not read as regex syntax.
            var pattern = Regex.Escape(search);
            if (wholeWord) pattern = $@"\b{pattern}\b";

            var regex = new Regex(pattern, regexOptions);
            System.Text.RegularExpressions.Match match;

            if (forward)
            {
                // Picks the first match starting at or after startIndex and otherwise wraps to the
                // first match in the text; in the example above, start 6 finds nothing and wraps
                // to index 0.
                match = regex.Matches(text)
                    .Cast<System.Text.RegularExpressions.Match>()
                    .FirstOrDefault(m => m.Index >= startIndex) ?? regex.Match(text);
            }
            else
            {
                // backwards
                match = regex.Matches(text)
                    .Cast<System.Text.RegularExpressions.Match>()
                    .Where(m => m.Index <= startIndex)
                    .LastOrDefault() ?? regex.Matches(text).Cast<System.Text.RegularExpressions.Match>().LastOrDefault();
            }

            // In a forward search with no occurrence, regex.Match returns a failed Match, so the
            // selection is left as it is.
            if (!match.Success) return;

            editor.Select(match.Index, match.Length);
            // Scrolls to the line that holds the start of the match so the selected text is
            // visible.
            editor.ScrollToLine(editor.Document.GetLineByOffset(match.Index).LineNumber);
            editor.Focus();
        }
    }
}

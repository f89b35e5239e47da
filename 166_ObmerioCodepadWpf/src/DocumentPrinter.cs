/*
 * Turns an AvalonEdit document into formatted content line by line, using per-line highlighting
 * when a highlighter is given and plain text otherwise. One path builds a single WPF Paragraph
 * with explicit line breaks. The other concatenates RichText pieces and keeps line delimiters.
 * CreateFlowDocumentForEditor feeds the Paragraph path with the highlighter the editor's text area
 * provides and copies the editor's font.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;

using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;

namespace Obmerio.Codepad.Wpf;

/// <summary>
/// 文本编辑器文档打印类。
/// </summary>
public static class DocumentPrinter
{
    /// <summary>转换文本文档到文档块对象。</summary>
    /// <param name="document">使用的文本文档。</param>
    /// <param name="highlighter">使用的语法高亮。</param>
    /// <returns>返回的文档块。</returns>
    /// <exception cref="ArgumentNullException"><paramref name="document" /> 为 <see langword="null"/> 。</exception>
    public static Block ConvertTextDocumentToBlock(IDocument document, IHighlighter? highlighter)
    {
        if (document is null) throw new ArgumentNullException(nameof(document));

        var paragraph = new Paragraph { TextAlignment = System.Windows.TextAlignment.Left };
        // Line numbers are 1-based, so the loop runs from 1 to LineCount inclusive.
        for (var lineNumber = 1; lineNumber <= document.LineCount; lineNumber++)
        {
            // A break goes before every line except the first, so no empty line follows the last
            // one.
            if (lineNumber > 1) paragraph.Inlines.Add(new LineBreak());
            var documentLine = document.GetLineByNumber(lineNumber);
            if (highlighter is not null)
            {
                var hrLine = highlighter.HighlightLine(lineNumber);
                // Highlighted lines become Run elements that carry the highlighter's colours and
                // font styles.
                paragraph.Inlines.AddRange(hrLine.ToRichText().CreateRuns());
            }
            else
            {
                // The line's segment excludes its delimiter, which is why breaks are added
                // separately.
                paragraph.Inlines.Add(document.GetText(documentLine));
            }
        }
        return paragraph;
    }

    /// <summary>转换文本文档到带格式文本。</summary>
    /// <param name="document">使用的文本文档。</param>
    /// <param name="highlighter">使用的语法高亮。</param>
    /// <returns>返回的带格式文本。</returns>
    /// <exception cref="ArgumentNullException"><paramref name="document" /> 为 <see langword="null"/> 。</exception>
    public static RichText ConvertTextDocumentToRichText(IDocument document, IHighlighter? highlighter)
    {
        if (document is null) throw new ArgumentNullException(nameof(document));

        var richTexts = new List<RichText>();
        for (var lineNumber = 1; lineNumber <= document.LineCount; lineNumber++)
        {
            var documentLine = document.GetLineByNumber(lineNumber);
            // The separator copies the previous line's delimiter: a length of 2 is written as
            // CRLF, and any other length is written as LF.
            if (lineNumber > 1) richTexts.Add(documentLine.PreviousLine.DelimiterLength == 2 ? "\r\n" : "\n");
            if (highlighter is not null)
            {
                var hrLine = highlighter.HighlightLine(lineNumber);
                richTexts.Add(hrLine.ToRichText());
            }
            else
            {
                richTexts.Add(document.GetText(documentLine));
            }
        }
        return RichText.Concat([.. richTexts]);
    }

    /// <summary>创建并转换现有文本编辑器对象到 <see cref="FlowDocument"/> 对象。</summary>
    /// <param name="editor">使用的文本编辑器。</param>
    /// <returns>返回转换出的 <see cref="FlowDocument"/> 文档对象。</returns>
    public static FlowDocument CreateFlowDocumentForEditor(TextEditor editor)
    {
        // If the text area offers no highlighter service, the cast yields null and the output is
        // plain text.
        var highlighter = editor.TextArea.GetService(typeof(IHighlighter)) as IHighlighter;
        var flowDocument = new FlowDocument(ConvertTextDocumentToBlock(editor.Document, highlighter));
        flowDocument.FontFamily = editor.FontFamily;
        flowDocument.FontSize = editor.FontSize;
        return flowDocument;
    }
}

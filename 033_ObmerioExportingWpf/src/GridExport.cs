/*
 * Exports the rows a DevExpress grid currently shows, after its filter and sort, to CSV,
 * tab-separated text, an Excel workbook, HTML or PDF. Export collects the rows and the column
 * list, asks the user for a target file, hands both to Write and then passes the path to
 * OpenExported. OpenExported's behaviour follows the user settings read through Settings. A single
 * formatter applies to every column: null keeps raw values, which Excel cells store typed, while
 * any other formatter turns each value into text first. Write throws NotSupportedException for
 * other formats.
 */
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Text;
using System.Windows;
using ClosedXML.Excel;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.XtraPrinting;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Exporting.Abstractions;
using Obmerio.Exporting.Runners;
using Obmerio.Exporting.Settings;
using Obmerio.Primitives.Helpers;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Obmerio.Exporting.Wpf;

/// <summary>
/// Parte comune di <see cref="ModuleExportHelper"/> e <see cref="ModuleWYSIWYGExportHelper"/>: righe e colonne
/// visibili della griglia, scelta del file, scrittura per formato e apertura del file esportato.
/// </summary>
internal static class GridExport
{
    /// <summary>
    /// Minimal entity definition that lets the grid's runtime row type and column list go to the
    /// shared export runner as an exportable entity.
    /// </summary>
    private sealed record GridDefinition(string EntityName, Type EntityType, IReadOnlyList<ExportFieldDefinition> Fields)
        : IExportableEntityDefinition;

    /// <summary>
    /// Settings are read again on every access, so values saved in the settings editor apply to the
    /// next export. If the settings service is missing or returns null, default ExportSettings are
    /// used.
    /// </summary>
    internal static ExportSettings Settings =>
        HostManager.GetService<IUserSettingsManager>()?.GetObject(nameof(ExportSettings), new ExportSettings()) ?? new ExportSettings();

    /// <summary>
    /// Esporta le righe filtrate e ordinate della griglia; <paramref name="formatter"/> null esporta i valori grezzi.
    /// </summary>
    internal static void Export(DataViewBase view, ExportFormat format, Func<object?, string?>? formatter)
    {
        // The view must be attached to a grid. A null or detached view throws here, before the
        // user is asked for a file.
        var grid = view?.DataControl ?? throw new InvalidOperationException("The view is not attached to a grid.");
        var rows = grid.DataController.GetAllFilteredAndSortedRows().Cast<object>().ToList();
        // The row type comes from the first row. With no rows it is object, so a grid without
        // declared columns then exports no fields at all.
        var rowType = rows.FirstOrDefault()?.GetType() ?? typeof(object);
        // Declared visible columns in their order; without declared columns every public property is a column.
        List<ExportFieldDefinition> fields = grid.Columns.Count > 0
            ? grid.Columns.Where(c => c.Visible && !string.IsNullOrEmpty(c.FieldName)).OrderBy(c => c.VisibleIndex)
                .Select(c => new ExportFieldDefinition(c.FieldName!, c.Header?.ToString() ?? c.FieldName!, formatter)).ToList()
            : rowType.GetProperties().Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => new ExportFieldDefinition(p.Name, p.Name, formatter)).ToList();

        // A cancelled dialog returns null and ends the export silently, with nothing written or
        // opened.
        var path = AskFileName(format);
        if (path is null)
            return;

        Write(path, format, new GridDefinition(rowType.Name, rowType, fields), rows);
        OpenExported(path);
    }

    private static void Write(string path, ExportFormat format, IExportableEntityDefinition definition, List<object> rows)
    {
        // Properties are resolved once per field, not once per cell. A FieldName that is not a
        // public property of the row type resolves to null and produces empty cells.
        var properties = definition.Fields.Select(f => definition.EntityType.GetProperty(f.SourceProperty)).ToList();
        object? Value(object row, int i) => properties[i]?.GetValue(row);
        // Text applies the field's formatter when there is one and ToString otherwise, and turns
        // null into an empty string, so every cell has some text.
        string Text(object row, int i) => (definition.Fields[i].Formatter is { } f ? f(Value(row, i)) : Value(row, i)?.ToString()) ?? string.Empty;

        switch (format)
        {
            // CSV and TXT share one runner and differ only in the separator: comma for CSV, tab
            // for TXT. The async run is waited on synchronously, and the stream is closed
            // afterwards.
            case ExportFormat.Csv:
            case ExportFormat.Txt:
                using (var stream = File.Create(path))
                    new CsvExportRunner().RunAsync(rows, definition, stream, format == ExportFormat.Txt ? '\t' : ',').GetAwaiter().GetResult();
                break;
            case ExportFormat.Xls:
            case ExportFormat.Xlsx:
                using (var workbook = new XLWorkbook())
                {
                    // Excel accepts sheet names of 1 to 31 characters, so an empty or longer
                    // entity name falls back to "Export".
                    var sheet = workbook.AddWorksheet(definition.EntityName.Length is > 0 and <= 31 ? definition.EntityName : "Export");
                    for (var c = 0; c < definition.Fields.Count; c++)
                    {
                        // Row 1 holds the headers and data starts at row 2, with one-based cell
                        // indexes offset from the zero-based loops. Without a formatter,
                        // XLCellValue.FromObject keeps numbers and dates typed. With a formatter,
                        // the formatted text is written.
                        sheet.Cell(1, c + 1).Value = definition.Fields[c].Header;
                        for (var r = 0; r < rows.Count; r++)
                            sheet.Cell(r + 2, c + 1).Value = definition.Fields[c].Formatter is null
                                ? XLCellValue.FromObject(Value(rows[r], c), CultureInfo.CurrentCulture)
                                : Text(rows[r], c);
                    }
                    workbook.SaveAs(path);
                }
                break;
            case ExportFormat.Html:
                // Headers and cells are HTML-encoded, so markup characters in the data appear as
                // text. The meta charset matches the UTF-8 encoding used to write the file.
                var html = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"></head><body><table border=\"1\"><tr>");
                foreach (var field in definition.Fields)
                    html.Append("<th>").Append(WebUtility.HtmlEncode(field.Header)).Append("</th>");
                html.Append("</tr>");
                foreach (var row in rows)
                {
                    html.Append("<tr>");
                    for (var c = 0; c < definition.Fields.Count; c++)
                        html.Append("<td>").Append(WebUtility.HtmlEncode(Text(row, c))).Append("</td>");
                    html.Append("</tr>");
                }
                File.WriteAllText(path, html.Append("</table></body></html>").ToString(), Encoding.UTF8);
                break;
            case ExportFormat.Pdf:
                // PDF receives text only, with each cell already passed through Text.
                WritePdf(path, definition.Fields.Select(f => f.Header).ToList(),
                    rows.Select(row => Enumerable.Range(0, definition.Fields.Count).Select(c => Text(row, c)).ToList()).ToList());
                break;
            default:
                // The grid's printing engine (RTF, DOCX, MHT, image pages) is not available here.
                throw new NotSupportedException($"Export format {format} is not supported.");
        }
    }

    /// <summary>
    /// A4 pages of equal-width columns, the header row repeated on each page; a cell longer than its
    /// column is cut. The system Arial font is embedded when present, for text outside Latin-1.
    /// </summary>
    private static void WritePdf(string path, List<string> headers, List<List<string>> rows)
    {
        // A4 portrait is 595 x 842 points.
        const double pageWidth = 595, margin = 30, fontSize = 8, lineHeight = 11;
        var builder = new PdfDocumentBuilder();
        var arial = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf");
        var font = File.Exists(arial) ? builder.AddTrueTypeFont(File.ReadAllBytes(arial)) : builder.AddStandard14Font(Standard14Font.Helvetica);
        // For example, with 5 columns, columnWidth is (595 − 60) / 5 = 107 points and maxChars is
        // (int)(107 / 4.4) = 24, taking 0.55 of the font size as the average character width. Zero
        // headers count as one so the width is never a division by zero.
        var columnWidth = (pageWidth - 2 * margin) / Math.Max(1, headers.Count);
        var maxChars = Math.Max(1, (int)(columnWidth / (fontSize * 0.55)));
        PdfPageBuilder? page = null;
        // The first line sits at 842 − 30 = 812 points and each line moves down 11. A new page
        // starts once y falls below 30, so each page holds 72 lines, from 812 down to 31,
        // including the header.
        var y = 0.0;
        foreach (var line in rows.Prepend(headers))
        {
            if (page is null || y < margin)
            {
                page = builder.AddPage(PageSize.A4);
                y = page.PageSize.Height - margin;
                // The header is the first line enumerated, so ReferenceEquals skips the extra
                // header on the first page. Each later page gets the header repeated above its
                // first data row.
                if (!ReferenceEquals(line, headers))
                {
                    WriteLine(page, headers, y);
                    y -= lineHeight;
                }
            }
            WriteLine(page, line, y);
            y -= lineHeight;
        }
        File.WriteAllBytes(path, builder.Build());

        void WriteLine(PdfPageBuilder target, List<string> cells, double top)
        {
            // Empty cells are skipped, and cells longer than maxChars are cut rather than wrapped.
            for (var c = 0; c < cells.Count; c++)
                if (cells[c].Length > 0)
                    target.AddText(cells[c].Length > maxChars ? cells[c][..maxChars] : cells[c], fontSize, new PdfPoint(margin + c * columnWidth, top), font);
        }
    }

    private static string? AskFileName(ExportFormat format)
    {
        // Excel files are written as Open XML workbooks, so Xls gets the .xlsx extension too.
        var extension = format switch
        {
            ExportFormat.Html => "html",
            ExportFormat.Xls => "xlsx",
            ExportFormat.Image => "png",
            _ => format.ToString().ToLowerInvariant(),
        };
        // The suggested name includes the local time down to the second, so exports made in
        // different seconds get different default names.
        var dialog = new SaveFileDialog
        {
            DefaultExt = "." + extension,
            AddExtension = true,
            Filter = $"{format} (*.{extension})|*.{extension}",
            FileName = $"export-{DateTime.Now:yyyyMMdd-HHmmss}.{extension}",
        };
        // ShowDialog returns bool?, so only an explicit true counts as confirmation. Cancel or
        // close gives null.
        return dialog.ShowDialog() == true ? dialog.FileName : null;
    }

    private static void OpenExported(string path)
    {
        var settings = Settings;
        // Nothing opens unless this setting is on.
        if (!settings.OpenExportedFileAfterExport)
            return;

        var L = TranslationSource.Instance;
        // When asking is enabled, only a Yes answer goes on to open the file.
        if (settings.AskHowToOpenExportedFile
            && ThemedMessageBox.Show(L["ExportHelper_OpenExportedFile"], L["ExportHelper_OpenExportedFileDescription"],
                MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            return;

        // UseShellExecute has the shell open the file with the program associated with its
        // extension, instead of starting the path as an executable.
        Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
    }
}

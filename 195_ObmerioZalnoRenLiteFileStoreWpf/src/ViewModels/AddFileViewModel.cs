/*
 * Runs the add-file dialog on top of the generic AddViewModel flow and adds commands that open the
 * file's bytes in a PDF viewer or one of several editors, plus one that writes the bytes to disk.
 * Each editor command passes Model.FileContent out along with a callback, and the callback writes
 * the edited bytes back, updates FileSize and calls Invalidate. Before a save, OnBeforeSave fills
 * in the user name, the modification time and the group's ReferenceTable. The group comes from the
 * "FileGroups" cache, which OnCreateViewModel reloads first.
 */
using System.IO;
using DevExpress.Mvvm;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using FileDto = Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files.FileDto;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;

public class AddFileViewModel : AddViewModel<Guid, CreateFileInput, UpdateFileInput, FileDto, IFileAppService>
{
    public AddFileViewModel(IFileAppService appService) : base(appService)
    {
        OpenPdfViewer = new AsyncCommand(OnOpenPdfViewer);
        OpenTextEditor = new AsyncCommand(OnOpenTextEditor);
        OpenImageEditor = new AsyncCommand(OnOpenImageEditor);
        OpenRtfEditor = new AsyncCommand(OnOpenRtfEditor);
        OpenCodeSimpleEditor = new AsyncCommand(OnOpenCodeSimpleEditor);
        OpenSpreadsheetEditor = new AsyncCommand(OnOpenSpreadsheetEditor);
        OpenReportDesigner = new AsyncCommand(OnOpenReportDesigner);
        SaveFileContent = new AsyncCommand(OnSaveFileContent);

        base.AddNewTitleResourceKey = "File_AddNewTitle";
        base.EditTitleResourceKey = "File_EditTitle";
        base.DuplicateTitleResourceKey = "File_DuplicateTitle";
        base.EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 656,
            Width = 520
        };
        base.CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 656,
            Width = 520
        };
    }

    public IAsyncCommand OpenPdfViewer { get; }
    public IAsyncCommand OpenTextEditor { get; }
    public IAsyncCommand OpenImageEditor { get; }
    public IAsyncCommand OpenRtfEditor { get; }
    public IAsyncCommand OpenCodeSimpleEditor { get; }
    public IAsyncCommand OpenSpreadsheetEditor { get; }
    public IAsyncCommand OpenReportDesigner { get; }
    public IAsyncCommand SaveFileContent { get; }

    /// <summary>
    /// Because this is async void, the caller gets control back at the await;
    /// base.OnCreateViewModel runs only after the "FileGroups" reload has finished.
    /// </summary>
    public override async void OnCreateViewModel()
    {
        await base.DataCache.ReLoad("FileGroups");

        base.OnCreateViewModel();
    }

    protected override Task OnBeforeSave(CreateFileInput model)
    {
        // UserName is set only when Id is Guid.Empty; for any other Id the model keeps the user
        // name it already has.
        if (model.Id == Guid.Empty)
        {
            model.UserName = base.CurrentUser?.UserName;
        }
        // The time is set on every save, in UTC.
        model.FileModificationTime = DateTime.UtcNow;

        // If the cache holds no list, or no group matches FileGroupId, ReferenceTable stays as it
        // was.
        var filesGroups = this.DataCache.Get<List<FileGroupReportDto>>("FileGroups");
        var group = filesGroups?.FirstOrDefault(w => w.Id == model.FileGroupId);

        if (group is not null)
        {
            model.ReferenceTable = group.ReferenceTable;
        }

        return Task.CompletedTask;
    }

    private async Task OnSaveFileContent()
    {
        // With no model, or with null or empty content, no save dialog is shown.
        if (this.Model?.FileContent == null || this.Model.FileContent.Length == 0)
        {
            return;
        }

        // For example, FileName "report" with FileExtension "pdf" suggests "report.pdf" with
        // DefaultExt ".pdf". A blank name becomes "file", and a blank extension means no extension
        // is added.
        string fileNameBase = string.IsNullOrWhiteSpace(this.Model.FileName) ? "file" : this.Model.FileName;
        string extension = string.IsNullOrWhiteSpace(this.Model.FileExtension) ? "" : this.Model.FileExtension;
        if (!string.IsNullOrWhiteSpace(extension) && !extension.StartsWith(".", StringComparison.Ordinal))
        {
            extension = "." + extension;
        }

        var dlg = new SaveFileDialog
        {
            FileName = fileNameBase + extension,
            DefaultExt = extension,
            AddExtension = true,
            RestoreDirectory = true
        };

        // Bytes are written only when the user confirms; a result of false or null skips the
        // write. WriteAllBytesAsync replaces any existing file at that path.
        if (dlg.ShowDialog() == true)
        {
            await File.WriteAllBytesAsync(dlg.FileName, this.Model.FileContent);
        }
    }

    private async Task OnOpenPdfViewer()
    {
        var service = HostManager.GetRequiredService<IPdfViewerService>();
        // If the lookup returns null, the command throws instead of quietly doing nothing.
        if (service is null)
        {
            throw new Exception("PdfViewerService is not available.");
        }

        service.Show(new PdfViewerEventArgs(this.Model.FileContent));
    }

    private async Task OnOpenTextEditor()
    {
        await AppCommands.ShowTextSimpleEditor(this.Model.FileContent,
            content =>
            {
                // FileSize is taken from the byte length the editor returns, so it stays equal to
                // FileContent.Length.
                this.Model.FileSize = content.Length;
                this.Model.FileContent = content;
                this.Model.Invalidate();
            });
    }

    private async Task OnOpenCodeSimpleEditor()
    {
        await AppCommands.ShowCodeSimpleEditor(this.Model.FileContent, this.Model.FileExtension,
            content =>
            {
                this.Model.FileSize = content.Length;
                this.Model.FileContent = content;
                this.Model.Invalidate();
            });
    }

    private async Task OnOpenImageEditor()
    {
        await AppCommands.ShowImageEditor(this.Model.FileContent, this.Model.FileExtension,
            content =>
            {
                // Unlike the other editor callbacks, this one accepts null: a null result leaves
                // empty content and a FileSize of 0.
                this.Model.FileSize = content?.Length ?? 0;
                this.Model.FileContent = content ?? [];
                this.Model.Invalidate();
            });
    }

    private async Task OnOpenRtfEditor()
    {
        await AppCommands.ShowRtfSimpleEditor(this.Model.FileContent, this.Model.FileExtension,
            content =>
            {
                this.Model.FileSize = content.Length;
                this.Model.FileContent = content;
                this.Model.Invalidate();
            });
    }

    private async Task OnOpenReportDesigner()
    {
        // The report designer and the text editor receive only the bytes, not FileExtension.
        await AppCommands.ShowReportDesigner(this.Model.FileContent,
            content =>
            {
                this.Model.FileSize = content.Length;
                this.Model.FileContent = content;
                this.Model.Invalidate();
            });
    }

    private async Task OnOpenSpreadsheetEditor()
    {
        await AppCommands.ShowSpreadsheetSimpleEditor(this.Model.FileContent, this.Model.FileExtension,
            content =>
            {
                this.Model.FileSize = content.Length;
                this.Model.FileContent = content;
                this.Model.Invalidate();
            });
    }
}

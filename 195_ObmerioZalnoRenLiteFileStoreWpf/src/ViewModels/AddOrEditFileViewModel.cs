/*
 * Drives the add/edit dialog for a stored file. The inherited base saves the FileEntity through
 * the file data service, and this class adds commands that view, edit or export the content. Each
 * editor command passes Model.FileContent in and, through a callback, writes the edited bytes
 * back, sets FileSize to their length and calls Model.Invalidate. The "FileGroups" cache is
 * reloaded when the view model is created, and OnBeforeSave later reads that cache to copy the
 * chosen group's ReferenceTable onto the entity.
 */
using System.IO;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using DevExpress.Mvvm;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Helpers;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;

public class AddOrEditFileViewModel : AddOrEditViewModel<FileEntity, Guid, AddOrEditFileDto, IFileDataService>
{
    /// <summary>
    /// Every access returns whatever DynamicCache.Instance currently holds; this object keeps no
    /// cache of its own.
    /// </summary>
    public DynamicCache DataCache => DynamicCache.Instance;
    public AddOrEditFileViewModel(IFileDataService dataService) : base(dataService)
    {

        // The commands are built once here, and their getter-only properties never change
        // afterwards.
        OpenPdfViewer = new AsyncCommand(OnOpenPdfViewer);
        OpenTextEditor = new AsyncCommand(OnOpenTextEditor);
        OpenImageEditor = new AsyncCommand(OnOpenImageEditor);
        OpenRtfEditor = new AsyncCommand(OnOpenRtfEditor);
        OpenCodeSimpleEditor = new AsyncCommand(OnOpenCodeSimpleEditor);
        OpenSpreadsheetEditor = new AsyncCommand(OnOpenSpreadsheetEditor);
        OpenReportDesigner = new AsyncCommand(OnOpenReportDesigner);
        SaveFileContent = new AsyncCommand(OnSaveFileContent);

        AddNewTitleResourceKey = "File_AddNewTitle";
        EditTitleResourceKey = "File_EditTitle";
        DuplicateTitleResourceKey = "File_DublicateTitle";
        // 0560 and 0520 are decimal 560 and 520, not octal.
        EditDialogOptions = new() { Size = DialogSize.Normal,Height = 0560, Width = 0520 };
        CreateDialogOptions = new() { Size = DialogSize.Normal, Height = 0560, Width = 0520 };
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
    /// Because this is async void, the caller cannot wait for it. base.OnCreateViewModel runs only
    /// after the group reload completes, which can be after this method has already returned to its
    /// caller.
    /// </summary>
    public override async void OnCreateViewModel()
    {
        await DataCache.ReLoad("FileGroups");
        base.OnCreateViewModel();
    }
    /// <summary>
    /// Stamps the owner only for new records (empty Id). The modification time is set on every save, in
    /// UTC. ReferenceTable is copied from the cached group matching FileGroupId and left unchanged
    /// when the cache or the group is missing.
    /// </summary>
    protected override Task OnBeforeSave(FileEntity entity)
    {
        // This checks Model.Id, not entity.Id; an empty Guid marks a record that is not stored
        // yet.
        if (Model.Id == Guid.Empty)
        {
            // When CurrentUser is null, UserName is set to null.
            entity.UserName = CurrentUser?.UserName;
        }
        entity.FileModificationTime = DateTime.UtcNow;
        List<FileGroupReportDto> fileGroups = DataCache.Get<List<FileGroupReportDto>>("FileGroups");
        // Example: if FileGroupId matches no cached group, or the cache entry is missing,
        // fileGroup is null and ReferenceTable keeps its current value.
        var fileGroup = fileGroups?.FirstOrDefault(w => w.Id == Model.FileGroupId);
        if (fileGroup is not null)
        {
            entity.ReferenceTable = fileGroup.ReferenceTable;
        }

        // Nothing is awaited, so an already completed task is returned.
        return Task.CompletedTask;
    }
    /// <summary>
    /// Exports the current bytes to a path the user picks. No dialog opens when there is no content
    /// or it is empty.
    /// </summary>
    async Task OnSaveFileContent()
    {
        if (Model?.FileContent == null || Model.FileContent.Length == 0)
            return;

        // Example: FileName "report" and FileExtension "pdf" suggest "report.pdf" with DefaultExt
        // ".pdf". A blank name with a blank extension suggests "file".
        var defaultName = string.IsNullOrWhiteSpace(Model.FileName)
            ? "file"
            : Model.FileName;

        var ext = string.IsNullOrWhiteSpace(Model.FileExtension)
            ? ""
            : Model.FileExtension;

        if (!string.IsNullOrWhiteSpace(ext) && !ext.StartsWith(".", StringComparison.Ordinal))
            ext = "." + ext;

        var dlg = new Microsoft.Win32.SaveFileDialog
        {
            FileName = defaultName + ext,
            DefaultExt = ext,
            AddExtension = true,
            RestoreDirectory = true
        };

        // ShowDialog returns bool?, so only an explicit confirmation writes. Cancel or null skips
        // the write.
        if (dlg.ShowDialog() == true)
        {
            // WriteAllBytesAsync replaces any existing file at that path.
            await File.WriteAllBytesAsync(dlg.FileName, Model.FileContent);
        }
    }

    async Task OnOpenPdfViewer()
    {
        var service = HostManager.GetRequiredService<IPdfViewerService>();
        if(service is null)
            throw new Exception("PdfViewerService is not available.");

        // The viewer gets the bytes but no callback, so unlike the editor commands it leaves the
        // model unchanged.
        service.Show(new(Model.FileContent));
    }

    async Task OnOpenTextEditor()
    {
        // Example: if the editor returns 1024 bytes, FileSize becomes 1024 and Invalidate
        // refreshes the bound fields.
        await AppCommands.ShowTextSimpleEditor(Model.FileContent, (content) => {
            Model.FileSize = content.Length;
            Model.FileContent = content;
            Model.Invalidate();
        });
    }
    async Task OnOpenCodeSimpleEditor()
    {
        // The extension is passed along with the bytes, so this editor receives the file type.
        await AppCommands.ShowCodeSimpleEditor(Model.FileContent,Model.FileExtension, (content) => {
            Model.FileSize = content.Length;
            Model.FileContent = content;
        Model.Invalidate();
        });
    }
    async Task OnOpenImageEditor()
    {
        await AppCommands.ShowImageEditor(Model.FileContent, Model.FileExtension, (content) => {
            Model.FileSize = content.Length;
            Model.FileContent = content??[];
            Model.Invalidate();
        });
    }

    async Task OnOpenRtfEditor()
    {
        await AppCommands.ShowRtfSimpleEditor(Model.FileContent,Model.FileExtension, (content) => {
            Model.FileSize = content.Length;
            Model.FileContent = content;
            Model.Invalidate();
        });
    }

    async Task OnOpenReportDesigner()
    {
        // The report designer receives only the bytes, with no extension.
        await AppCommands.ShowReportDesigner(Model.FileContent, (content) => {
            Model.FileSize = content.Length;
            Model.FileContent = content;
            Model.Invalidate();
        });
    }

    async Task OnOpenSpreadsheetEditor()
    {
        await AppCommands.ShowSpreadsheetSimpleEditor(Model.FileContent,Model.FileExtension, (content) => {
            Model.FileSize = content.Length;
            Model.FileContent = content;
            Model.Invalidate();
        });
    }

}

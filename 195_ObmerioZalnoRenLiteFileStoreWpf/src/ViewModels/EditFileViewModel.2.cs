/*
 * Backs the add and edit dialog for a stored file. Before the dialog opens it reloads the cached
 * file groups. Before an update it stamps the input with the current user, a UTC time and the
 * chosen group's reference table. Seven commands pass Model's bytes to a viewer, editor or report
 * designer, and the editor callbacks write the returned bytes and their length back to Model. The
 * eighth command saves the bytes to a path chosen in a save dialog.
 */
using DevExpress.Mvvm;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;

using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.IO;
using System.Threading.Tasks;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using FileDto = Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files.FileDto;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using System;
using System.Linq;


namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;

public class EditFileViewModel : EditViewModel
    <Guid, 
     CreateFileInput, 
     UpdateFileInput, 
     FileDto,
     IFileAppService>
{
    public IAsyncCommand OpenPdfViewer { get; }
    public IAsyncCommand OpenTextEditor { get; }
    public IAsyncCommand OpenImageEditor { get; }
    public IAsyncCommand OpenRtfEditor { get; }
    public IAsyncCommand OpenCodeSimpleEditor { get; }
    public IAsyncCommand OpenSpreadsheetEditor { get; }
    public IAsyncCommand OpenReportDesigner { get; }
    public IAsyncCommand SaveFileContent { get; }

    

    /// <summary>
    /// Wires each command to its handler and sets the title resource keys, with the same large 520
    /// by 656 dialog for editing and creating.
    /// </summary>
    public EditFileViewModel(IFileAppService appService) : base(appService)
    {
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
        DuplicateTitleResourceKey = "File_DuplicateTitle";

        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 656,
            Width = 520
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 656,
            Width = 520
        };
    }


    /// <summary>
    /// The reload is awaited before the base setup runs, so the base setup and the group lookup in
    /// OnBeforeUpdate read the reloaded list of groups.
    /// </summary>
    public override async void OnCreateViewModel()
    {
      await DataCache.ReLoad("FileGroups");

      base.OnCreateViewModel();
    }

    protected override Task OnBeforeUpdate(UpdateFileInput model)
    {
      

      // Only an input whose Id is Guid.Empty gets UserName from the current user, and it gets null
      // when there is no current user; an input with an Id keeps its name.
      if (model.Id == Guid.Empty)
      {
        model.UserName = CurrentUser?.UserName;
      }

      // Set as UTC on every update, replacing whatever time the input held.
      model.FileModificationTime = DateTime.UtcNow;

      // Sync ReferenceTable from the FileGroup
      var groups = DataCache.Get<List<FileGroupReportDto>>("FileGroups");
      // If the cache holds no group list or no group matches FileGroupId, ReferenceTable keeps the
      // value the input already had.
      var group = groups?.FirstOrDefault(w => w.Id == model.FileGroupId);
      if (group != null) model.ReferenceTable = group.ReferenceTable;

      return Task.CompletedTask;
    }



    async Task OnSaveFileContent()
    {
      // With no model or zero bytes the command returns before any dialog is shown.
      if (Model?.FileContent == null || Model.FileContent.Length == 0)
        return;

      string defaultFileName = string.IsNullOrWhiteSpace(Model.FileName)
          ? "file"
          : Model.FileName;

      string extension = string.IsNullOrWhiteSpace(Model.FileExtension)
          ? ""
          : Model.FileExtension;

      // An extension stored without its dot, such as pdf, becomes .pdf, so a file named report is
      // offered as report.pdf; an empty extension leaves just the name.
      if (!string.IsNullOrWhiteSpace(extension) &&
          !extension.StartsWith(".", StringComparison.Ordinal))
      {
        extension = "." + extension;
      }

      var saveDialog = new SaveFileDialog
      {
        FileName = defaultFileName + extension,
        DefaultExt = extension,
        AddExtension = true,
        RestoreDirectory = true
      };

      bool? result = saveDialog.ShowDialog();

      // ShowDialog gives null or false when the dialog is cancelled; only true writes the bytes to
      // the chosen path.
      if (result == true)
      {
        await File.WriteAllBytesAsync(saveDialog.FileName, Model.FileContent);
      }
    }



    async Task OnOpenPdfViewer()
    {

      var pdfViewerService = HostManager.GetRequiredService<IPdfViewerService>();
      if (pdfViewerService == null)
      {
        throw new Exception("PdfViewerService is not available.");
      }
       
      // The viewer gets the current bytes with no callback, so nothing it does changes Model.
      pdfViewerService.Show(new PdfViewerEventArgs(Model.FileContent));

    }

    async Task OnOpenTextEditor()
    {
      // FileSize is taken from the returned byte count, so a 2048-byte result sets FileSize to
      // 2048; Invalidate is called only after both values are set.
      await AppCommands.ShowTextSimpleEditor(Model.FileContent, (content) =>
      {

        Model.FileSize = content.Length; 
        Model.FileContent = content;
        Model.Invalidate();   
      });
    }

    async Task OnOpenCodeSimpleEditor()
    {
      // Unlike the text editor, this editor also receives FileExtension with the bytes.
      await AppCommands.ShowCodeSimpleEditor(Model.FileContent, Model.FileExtension, (content) =>
      {

        Model.FileSize = content.Length;
        Model.FileContent = content;
        Model.Invalidate();
      });
    }


    async Task OnOpenImageEditor()
    {


      await AppCommands.ShowImageEditor(Model.FileContent, Model.FileExtension, (content) =>
      {
        Model.FileSize = content.Length;
        Model.FileContent = content ?? Array.Empty<byte>();
        Model.Invalidate();
      });

    }

    async Task OnOpenRtfEditor()
    {
      await AppCommands.ShowRtfSimpleEditor(Model.FileContent, Model.FileExtension, (content) =>
      {
        Model.FileSize = content.Length;
        Model.FileContent = content;
        Model.Invalidate();
      });
    }


    async Task OnOpenReportDesigner()
    {
      // The report designer gets only the bytes, with no extension, and writes back the same way
      // as the editors.
      await AppCommands.ShowReportDesigner(
          Model.FileContent,
          (content) =>
          {
            Model.FileSize = content.Length;
            Model.FileContent = content;
            Model.Invalidate();
          });
    }

    async Task OnOpenSpreadsheetEditor()
    {
      await AppCommands.ShowSpreadsheetSimpleEditor(Model.FileContent, Model.FileExtension, (content) =>
      {

        Model.FileSize = content.Length;
        Model.FileContent = content;
        Model.Invalidate();
      });
    }
    

}

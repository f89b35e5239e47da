/*
 * Code-behind for the file edit view. A file dropped on the image panel or chosen in an open
 * dialog is loaded into the view model's Model through FileHelpers.HandleFileOpen.
 */
using System.Windows;
using Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;

public partial class AddOrEditFile : AddOrEditView
{
    public AddOrEditFile()
    {
        InitializeComponent();
    }

    private void ImagePanel_Drop(object sender, DragEventArgs e)
    {
        // Only file-list drops are handled; any other dragged data is ignored.
        if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
            var files = (string[]) e.Data.GetData(DataFormats.FileDrop);
            // In a multi-file drop only the first path is used.
            HandleFileOpen(files[0]);
        }
    }
    private void HandleFileOpen(string path)
    {
        // The cast throws if DataContext is not an AddOrEditFileViewModel, the type this view is
        // paired with at registration.
        var viewModel = (AddOrEditFileViewModel)DataContext;
        FileHelpers.HandleFileOpen(viewModel.Model, path);
    }

    private void ImagePanel_Click(object sender, RoutedEventArgs e)
    {
        var openFileDialog = new Microsoft.Win32.OpenFileDialog() {
            RestoreDirectory = true
        };
        // Cancelling the dialog leaves the model untouched.
        if (openFileDialog.ShowDialog() == true)
        {
            HandleFileOpen(openFileDialog.FileName);
        }
    }
}

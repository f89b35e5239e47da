/*
 * Code-behind for the add-file view. A file dropped on the image panel, or chosen in an open
 * dialog after clicking it, is passed to FileHelpers.HandleFileOpen together with the view model's
 * Model.
 */
using Microsoft.Win32;
using Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Helpers;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;

/// <summary>
/// Interaction logic for AddFile.xaml
/// </summary>
public partial class AddFile : AddOrEditView
{
    public AddFile()
    {
        InitializeComponent();
    }

    private void ImagePanel_Drop(object sender, System.Windows.DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            var filePaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped path is used; any other dropped files are ignored.
            HandleFileOpen(filePaths[0]);
        }
    }

    private void HandleFileOpen(string selectedFile)
    {
        // The cast requires the DataContext to be an AddFileViewModel, which is the view model the
        // module's template list pairs with this view.
        FileHelpers.HandleFileOpen(((AddFileViewModel)DataContext).Model, selectedFile);
    }

    private void ImagePanel_Click(object sender, RoutedEventArgs e)
    {
        var openFileDialog = new OpenFileDialog { RestoreDirectory = true };
        if (openFileDialog.ShowDialog() == true)
        {
            HandleFileOpen(openFileDialog.FileName);
        }
    }
}

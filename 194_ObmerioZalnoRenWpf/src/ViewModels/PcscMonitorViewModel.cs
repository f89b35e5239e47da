using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Mvvm;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.ZalnoRen.Wpf.Services;

namespace Obmerio.ZalnoRen.Wpf.ViewModels;

/// <summary>
/// A smart card reader as PC/SC names it.
/// </summary>
public sealed record PcscReader(string Name);

/// <summary>
/// Lists the PC/SC card readers; Save hands the selected reader to SaveConfigEvent (the user settings
/// take its name), then raises Closing, on which the opener closes the window.
/// </summary>
public class PcscMonitorViewModel : SimpleViewModel
{
    private PcscReader? selectedReader;

    public PcscMonitorViewModel()
    {
        TitleResourceKey = "PcscMonitorTitle";
        RefreshCommand = new AsyncCommand(OnRefresh);
        SaveCommand = new AsyncCommand(OnSave, () => SelectedReader != null);
    }

    public event EventHandler? SaveConfigEvent;

    public ObservableCollection<PcscReader> Readers { get; } = [];

    public PcscReader? SelectedReader
    {
        get => selectedReader;
        set => SetProperty(ref selectedReader, value);
    }

    public IAsyncCommand RefreshCommand { get; }
    public IAsyncCommand SaveCommand { get; }

    public override async Task InitializeAsync()
    {
        await OnRefresh();
        await base.InitializeAsync();
    }

    private async Task OnRefresh()
    {
        var names = await Task.Run(PcscReaders.GetNames);
        Readers.Clear();
        foreach (var name in names) Readers.Add(new PcscReader(name));
        SelectedReader = Readers.FirstOrDefault();
    }

    private async Task OnSave()
    {
        SaveConfigEvent?.Invoke(this, EventArgs.Empty);
        await OnClosing(new CancelEventArgs());
    }
}

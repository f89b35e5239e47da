/*
 * Wraps one SeedDataProgress snapshot for display and turns its counts and state into localized
 * titles, percentages and status text. Every display property is computed from the stored snapshot
 * rather than cached. Apply therefore swaps the snapshot and raises change notifications for all
 * of them. MarkInterrupted then closes out an unfinished entry.
 */
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System;

namespace Obmerio.ZalnoRen.Lite.Startup.Wpf.ViewModels;

public class SeedDataProgressViewModel : LocalizableBase
{
    private SeedDataProgress progress;
    private bool isSelected;
    /// <summary>
    /// Entries start selectable, and the owner can clear this flag.
    /// </summary>
    private bool canSelect = true;

    public SeedDataProgressViewModel(SeedDataProgress progress)
    {
        this.progress = progress;
        ResourceKey = progress.ResourceKey;
    }

    public string ResourceKey { get; }

    public bool IsSelected
    {
        get => isSelected;
        set => SetProperty(ref isSelected, value);
    }

    public bool CanSelect
    {
        get => canSelect;
        set => SetProperty(ref canSelect, value);
    }

    public string Title => L[ResourceKey];

    /// <summary>
    /// Only the "Products" entry shows a fixed localized description, while every other entry shows
    /// the item now being processed.
    /// </summary>
    public string Description => ResourceKey == "Products"
        ? L["Startup_SampleProductsDescription"]
        : CurrentItem;

    public SeedDataProgressState State => progress.State;

    public string CurrentItem => progress.CurrentItem;

    /// <summary>
    /// A running entry with no total yet cannot show a real percentage, so the progress bar is
    /// shown as indeterminate.
    /// </summary>
    public bool IsIndeterminate => State == SeedDataProgressState.Running && progress.TotalCount == 0;

    public double Percentage
    {
        get
        {
            if (progress.TotalCount > 0)
            {
                // The 100d forces floating-point division, so 30 of 120 gives 25. The clamp caps
                // overshoot, so 130 of 120 gives 100.
                return Math.Clamp(100d * progress.ProcessedCount / progress.TotalCount, 0, 100);
            }

            // With no total known, only a completed entry counts as full.
            return State == SeedDataProgressState.Completed ? 100 : 0;
        }
    }

    public string ProgressText
    {
        get
        {
            // The Running arm with a zero total must come before the default arm, or it would fall
            // through to a "0 of 0" count text.
            return State switch
            {
                SeedDataProgressState.Waiting => L["Startup_DataProgressWaiting"],
                SeedDataProgressState.Skipped => L["Startup_DataProgressSkipped"],
                SeedDataProgressState.Failed => $"{L["Startup_DataProgressFailed"]} - {CountText}",
                SeedDataProgressState.Running when progress.TotalCount == 0 => L["Startup_DataProgressPreparing"],
                _ => CountText
            };
        }
    }

    /// <summary>
    /// The percentage is passed as a fraction, so 25 becomes 0.25 for the localized format string.
    /// </summary>
    private string CountText => string.Format(
        L["Startup_DataProgressCount"],
        progress.ProcessedCount,
        progress.TotalCount,
        Percentage / 100d);

    /// <summary>
    /// Each display property reads the replaced snapshot, so each one must be re-raised here for
    /// bindings to update.
    /// </summary>
    public void Apply(SeedDataProgress value)
    {
        progress = value;
        RaisePropertyChanged(nameof(State));
        RaisePropertyChanged(nameof(CurrentItem));
        RaisePropertyChanged(nameof(Description));
        RaisePropertyChanged(nameof(IsIndeterminate));
        RaisePropertyChanged(nameof(Percentage));
        RaisePropertyChanged(nameof(ProgressText));
    }

    /// <summary>
    /// A running entry is marked Failed and a waiting one Skipped. Completed, skipped or failed
    /// entries are left unchanged.
    /// </summary>
    public void MarkInterrupted()
    {
        if (State == SeedDataProgressState.Running)
        {
            // Copies the snapshot with only State replaced, keeping its counts so the failed text
            // still shows how far it got.
            Apply(progress with { State = SeedDataProgressState.Failed });
            return;
        }

        if (State == SeedDataProgressState.Waiting)
        {
            Apply(progress with { State = SeedDataProgressState.Skipped });
        }
    }
}

/*
 * View model for a startup dialog, sized 640 by 440, whose "don't show again" option is saved as a
 * per-user property. Changing DontShowAgain starts an unawaited save of the inverted flag. The
 * save finds the user's existing property by name, upserts it as "1" or "0", then copies the value
 * into application settings.
 */
using System;
using System.Collections.Generic;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Startups;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Startup.Wpf.ViewModels;

public class StartupViewModel : SimpleViewModel
{
    private readonly IStartupAppService dataService;
    private bool dontShowAgain;

    /// <summary>
    /// Both services are resolved from the host on every access, not cached.
    /// </summary>
    private IApplicationSettings applicationSettings => Obmerio.Core.Common.HostManager.GetRequiredService<IApplicationSettings>();

    private IGenericPropertyService adjustmentPropertyService => Obmerio.Core.Common.HostManager.GetRequiredService<IGenericPropertyService>("EfAdjustmentPropertyRepository");

    public StartupViewModel(IStartupAppService dataService)
    {
        this.dataService = dataService;
        TitleResourceKey = "StartupTitle";
        SimpleDialogOptions = new DialogOptions()
        {
            Size = DialogSize.Default,
            Width = 640,
            Height = 440
        };
    }

    public bool DontShowAgain
    {
        get => dontShowAgain;
        set
        {
            // SetProperty is true only on a real change, so setting the same value twice saves
            // once.
            if (SetProperty(ref dontShowAgain, value))
            {
                // The task is discarded, so the setter returns before the save completes.
                _ = SaveShowWelcomeScreenAsync(!value);
            }
        }
    }

    private async System.Threading.Tasks.Task SaveShowWelcomeScreenAsync(bool showWelcomeScreen)
    {
        // With no user Id, nothing is stored and the settings stay untouched.
        var userId = applicationSettings.Id ?? Guid.Empty;
        if (userId == Guid.Empty)
            return;

        var response = await adjustmentPropertyService.GetItemListAsync(userId);
        response.TryGetData(out var items);
        // If TryGetData yields no list, existing stays null and the upsert gets Guid.Empty as its
        // Id.
        var existing = items?.Find(p => p?.Name == "Startup_ShowWelcomeScreen");
        var value = showWelcomeScreen ? "1" : "0";

        await adjustmentPropertyService.UpsertItemsAsync(new List<GenericPropertyItem>
        {
            new GenericPropertyItem
            {
                Id = existing?.Id ?? Guid.Empty,
                MasterId = userId,
                Name = "Startup_ShowWelcomeScreen",
                Value = value
            }
        });

        // This runs only after the upsert call has been awaited.
        applicationSettings.SetProperties(new Dictionary<string, object>
        {
            ["Startup_ShowWelcomeScreen"] = value
        });
    }
}

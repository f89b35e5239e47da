/*
 * Runs a fiscal sale through FcrIntegrationService and reports its progress in an
 * FcrExecutionState. It marks the state busy, awaits the sale, then sets a completed or failed
 * status and shows the result message through IFcrUserNotificationService. The busy flag is
 * cleared whether the sale returns or throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Obmerio.FiscalCashRegister.Abstractions;
using Obmerio.FiscalCashRegister.Models;
using Obmerio.FiscalCashRegister.Services;
using Obmerio.FiscalCashRegister.Wpf.Abstractions;
using Obmerio.FiscalCashRegister.Wpf.Models;

namespace Obmerio.FiscalCashRegister.Wpf.Services;

public sealed class FcrExecutionCoordinator
{
    private readonly FcrIntegrationService _fcrIntegrationService;
    private readonly IFcrUserNotificationService _notificationService;

    public FcrExecutionCoordinator(
        FcrIntegrationService fcrIntegrationService,
        IFcrUserNotificationService notificationService)
    {
        _fcrIntegrationService = fcrIntegrationService ?? throw new ArgumentNullException(nameof(fcrIntegrationService));
        _notificationService = notificationService ?? throw new ArgumentNullException(nameof(notificationService));
    }

    public async ValueTask<FcrOperationResult> ExecuteSaleAsync(
        FcrExecutionState state,
        IFcrDevice fcrDevice,
        FcrReceiptContext context,
        IReadOnlyCollection<FcrLineItem> items,
        IReadOnlyCollection<FcrPayment> payments,
        CancellationToken cancellationToken = default)
    {
        // Only state is checked here; the other arguments go unchecked to the integration service.
        ArgumentNullException.ThrowIfNull(state);

        state.IsBusy = true;
        state.StatusMessage = "Fiscal transaction started.";

        try
        {
            // Because of ConfigureAwait(false), the state updates and notifications after this
            // await may run on a thread-pool thread instead of the caller's thread.
            var result = await _fcrIntegrationService.ExecuteSaleAsync(fcrDevice, context, items, payments, cancellationToken).ConfigureAwait(false);

            // Success and failure both return the result; only the status text and the
            // notification kind differ.
            if (result.IsSuccess)
            {
                state.StatusMessage = "Fiscal transaction completed.";
                _notificationService.ShowInfo(result.Message);
            }
            else
            {
                state.StatusMessage = "Fiscal transaction failed.";
                _notificationService.ShowError(result.Message);
            }

            return result;
        }
        finally
        {
            // Runs even when the sale throws, so IsBusy never stays true. An exception still
            // propagates without any notification being shown.
            state.IsBusy = false;
        }
    }
}

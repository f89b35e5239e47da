/*
 * Reacts to a data-change notification by refreshing whatever in-memory state depends on the
 * changed entity, keyed by its entity name. It reruns itself on the WPF UI thread first when
 * called from another thread. Each matching branch reloads a named list in DynamicCache, the
 * current user, the application settings, translations or layouts. Services are resolved from
 * HostManager on every access instead of being held.
 */
using System.Windows;
using Obmerio.Abstractions.Common;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core;

public class DataActionManager : IDataActionManager
{
    #region Protected Properties

    /// <summary>
    /// Each access resolves the service again from HostManager.
    /// </summary>
    private ICurrentUser _currentUser => HostManager.GetRequiredService<ICurrentUser>();

    private IApplicationSettings _applicationSettings => HostManager.GetRequiredService<IApplicationSettings>();

    private DynamicCache _dataCache => DynamicCache.Instance;

    private ITranslationManager _translationManager => HostManager.GetRequiredService<ITranslationManager>();

    private ILayoutManager _layoutManager => HostManager.GetRequiredService<ILayoutManager>();

    #endregion

    #region Public Methods

    public async Task OnDataChanged(object? sender, DataActionEventArgs e)
    {
        // With no current Application, the handler runs on the calling thread.
        var dispatcher = Application.Current?.Dispatcher;
        if (dispatcher != null && dispatcher.CheckAccess() == false)
        {
            // Unwrap makes the await wait for the inner OnDataChanged task to finish, not just for
            // the dispatcher to start it.
            await dispatcher.InvokeAsync(() =>
            {
                return OnDataChanged(sender, e);
            }).Task.Unwrap();
            return;
        }

        // The checks are separate ifs, but entity names are distinct, so one event matches at most
        // one branch.
        if (e.EntityName == nameof(UserEntity))
        {
            // The user data is reloaded only for an update to the signed-in user's own record, for
            // example when Id matches the event's Guid.
            if (e.ActionType == DataActionType.Updated && _currentUser.Id.HasValue && e.Id is Guid editingUserId && _currentUser.Id.Value == editingUserId)
            {
                await _currentUser.LoadCurrentUserData();
                PermissionSource.Instance.NotifyPropertyChanged();
            }

            // Runs for every action on a user, including ones on other users.
            await _dataCache.ReLoad("UserNames");
        }

        if (e.EntityName == nameof(AdjustmentEntity) || e.EntityName == nameof(AdjustmentPropertyEntity))
        {
            // Settings reload only for an update whose Id matches the loaded settings' Id.
            if (e.ActionType == DataActionType.Updated && _applicationSettings.Id.HasValue && e.Id is Guid editingApplicationSettingsId && _applicationSettings.Id.Value == editingApplicationSettingsId)
            {
                await _applicationSettings.LoadData();
            }
        }


        if (e.EntityName == nameof(TranslationEntity))
        {
            await _translationManager.OnLoadTranslations();
        }

        if (e.EntityName == nameof(CustomerEntity))
        {
            await _dataCache.ReLoad("Customers");
        }

        if (e.EntityName == nameof(ProductEntity))
        {
            await _dataCache.ReLoad("Products");
        }

        if (e.EntityName == nameof(ProductBrandEntity))
        {
            await _dataCache.ReLoad("ProductBrands");
        }

        if (e.EntityName == nameof(CustomerGroupEntity))
        {
            await _dataCache.ReLoad("CustomerGroups");
        }

        if (e.EntityName == nameof(ProductGroupEntity))
        {
            await _dataCache.ReLoad("ProductGroups");
        }

        if (e.EntityName == nameof(FileGroupEntity))
        {
            await _dataCache.ReLoad("FileGroups");
        }

        if (e.EntityName == nameof(FileEntity))
        {
            await _dataCache.ReLoad("Files");
            // A file change also reloads layouts after the file list.
            await _layoutManager.OnLoadLayouts();
        }

        if (e.EntityName == nameof(CaseDefinitionEntity))
        {
            await _dataCache.ReLoad("CaseDefinitions");
        }

        if (e.EntityName == nameof(BankEntity))
        {
            await _dataCache.ReLoad("Banks");
        }

        if (e.EntityName == nameof(BankAccountEntity))
        {
            await _dataCache.ReLoad("BankAccounts");
        }

        if (e.EntityName == nameof(CustomerTransactionEntity))
        {
            // Customer transactions refresh the Customers list.
            await _dataCache.ReLoad("Customers");
        }

        if (e.EntityName == nameof(CaseTransactionGroupEntity))
        {
            await _dataCache.ReLoad("CaseTransactionGroups");
        }

        // Matched by a literal name rather than an entity type, and it refreshes both customers
        // and products.
        if (e.EntityName == "Invoice")
        {
            await _dataCache.ReLoad("Customers");
            await _dataCache.ReLoad("Products");
        }
    }

    #endregion
}

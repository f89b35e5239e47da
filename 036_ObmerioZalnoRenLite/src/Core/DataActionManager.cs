/*
 * Reacts to data change notifications by refreshing whatever state depends on the changed entity.
 * The entity name is matched against fixed strings, and each match reloads a named cache, the
 * current user, the application settings, translations or layouts. An entity name with no match
 * causes no action. Services are resolved from HostManager on each property access rather than
 * injected, so the constructor takes nothing.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Core;
public class DataActionManager : IDataActionManager
{
    /// <summary>
    /// Each of these properties resolves its service when it is read, so a service must be
    /// registered by the time OnDataChanged runs.
    /// </summary>
    private ICurrentUser _currentUser => HostManager.GetRequiredService<ICurrentUser>();
    private IApplicationSettings _applicationSettings => HostManager.GetRequiredService<IApplicationSettings>();
    private DynamicCache _dataCache => DynamicCache.Instance;
    private ITranslationManager _translationManager => HostManager.GetRequiredService<ITranslationManager>();
    private ILayoutManager _layoutManager => HostManager.GetRequiredService<ILayoutManager>();
    public DataActionManager()
    {
    }
    /// <summary>
    /// The checks are separate ifs evaluated in sequence, and each awaited reload finishes before
    /// the next starts.
    /// </summary>
    public async Task OnDataChanged(object sender, DataActionEventArgs e)
    {
        if (e.EntityName == nameof(UserEntity))
        {
            // The current user is reloaded only on Refresh for the same Id; permission listeners
            // are then notified again after the load.
            if (e.ActionType == DataActionType.Refresh)
            {
                if (_currentUser.Id.HasValue)
                {
                    if (_currentUser.Id.Value == (int)e.Id)
                    {
                        await _currentUser.LoadCurrentUserData();
                        PermissionSource.Instance.NotifyPropertyChanged();
                    }
                }
            }
            // The user names cache is reloaded for every UserEntity action, not just Refresh.
            await _dataCache.ReLoad("UserNames");
        }
        if (e.EntityName == "AdjustmentEntity" || e.EntityName == "AdjustmentPropertyEntity")
        {
            if (e.ActionType == DataActionType.Refresh)
            {
                if (_applicationSettings.Id.HasValue)
                {
                    if (_applicationSettings.Id.Value == (int)e.Id)
                    {
                        await _applicationSettings.LoadData();
                    }
                }
            }
        }
        if (e.EntityName == "TranslationEntity")
        {
            await _translationManager.OnLoadTranslations();
        }
        if (e.EntityName == "CustomerEntity")
        {
            await _dataCache.ReLoad("Customers");
        }
        if (e.EntityName == "ProductEntity")
        {
            await _dataCache.ReLoad("Products");
        }
        if (e.EntityName == "ProductBrandEntity")
        {
            await _dataCache.ReLoad("ProductBrands");
        }
        if (e.EntityName == "CustomerGroupEntity")
        {
            await _dataCache.ReLoad("CustomerGroups");
        }
        if (e.EntityName == "ProductGroupEntity")
        {
            await _dataCache.ReLoad("ProductGroups");
        }
        if (e.EntityName == "FileGroupEntity")
        {
            await _dataCache.ReLoad("FileGroups");
        }
        if (e.EntityName == "FileEntity")
        {
            await _layoutManager.OnLoadLayouts();
        }
        if (e.EntityName == "CaseDefinitionEntity")
        {
            await _dataCache.ReLoad("CaseDefinitions");
        }
        // An invoice change reloads both the customer and product caches.
        if (e.EntityName == "Invoice")
        {
            await _dataCache.ReLoad("Customers");
            await _dataCache.ReLoad("Products");
        }
    }
}

/*
 * Adds the application's services to the host container in a callback that runs when the host is
 * built. It registers the shared Obmerio modules first, then the domain and EF Core registrations
 * of each ZalnoRen Lite module, then the application's own managers and settings. Existing static
 * instances are registered as they are, so container consumers and static callers share the same
 * objects. The container does not dispose instances it did not create.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obmerio.Communication;
using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Generic.Ai;
using Obmerio.Generic.Ai.Settings;
using Obmerio.HtmlHelp;
using Obmerio.Importing;
using Obmerio.Licensing;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Analyzes.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Contact.Domain;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Core;
using Obmerio.ZalnoRen.Lite.Customer.Domain;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.DatabaseCopier;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Identity.Domain;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore;
using Obmerio.ZalnoRen.Wpf;
using Obmerio.SystemInfo;
using Obmerio.Translation;
using Obmerio.Updater;
using Obmerio.Wpf;
using Obmerio.Wpf.Primitives.Helpers;

namespace Obmerio.ZalnoRen.Lite.HostBuilders;

/// <summary>
/// Oygulama chin gerekli servisleri inettyor. Bu method, Host.CreateDefaultBuilder metodundan yaratlan diyaloga
/// eklenir. Bu dilyolda zaten temel servisler eklenmis olabilir. Bu durumda bu method, bäkassı servisleri temel
/// servislerin yanina ekler.
/// </summary>
public static class AddServicesHostBuilderExtensions
{
    /// <summary>
    /// ConfigureServices only queues the lambda, and queued callbacks run in the order they were
    /// added. The same host is returned so the calls can be chained.
    /// </summary>
    public static IHostBuilder AddServices(this IHostBuilder host)
    {
        host.ConfigureServices(services =>
        {
            // Obmerio servisleri eklenmesi
            services.AddObmerioCore();
            services.AddObmerioCommunication();
            // The AI module gets a factory that builds a default-constructed AiChatSettings from
            // the provider.
            services.AddObmerioGenericAi(sp => new AiChatSettings());
            services.AddObmerioHtmlHelp();
            services.AddObmerioLicensing();
            services.AddObmerioSystemInfo();
            services.AddObmerioTranslation();
            services.AddObmerioUpdater();
            services.AddObmerioWpfServices();

            services.AddObmerioZalnoRenLiteAdjustmentEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteAnalyzesEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteBulkShortMessageEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteCaseEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteContactDomain();
            services.AddObmerioZalnoRenLiteContactEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteCustomerDomain();
            services.AddObmerioZalnoRenLiteCustomerEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteFileStoreEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteIdentityDomain();
            services.AddObmerioZalnoRenLiteIdentityEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteNoteEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteProductEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteReminderEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteStockEntityFrameworkCore();
            services.AddObmerioZalnoRenLiteTranslationEntityFrameworkCore();
            // When one service type is registered more than once, GetService returns the last
            // registration, so these entries win over any earlier ones for the same interface.
            // Whatever was set through Initialize on AppInfo.Instance is what every consumer of
            // IAppInfo sees.
            services.AddSingleton<IAppInfo>(AppInfo.Instance);
            services.AddSingleton<IUserSettingsManager>(UserSettingsManager.Instance);
            // Transient, so each resolve builds a new copier service.
            services.AddTransient<IDatabaseCopierService, DatabaseCopierService>();

            services.AddSingleton<ITranslationSource>(TranslationSource.Instance);
            // The factory runs on the first resolve only, and the container then reuses that one
            // LayoutManager.
            services.AddSingleton<ILayoutManager>(provider =>
            {
                return new LayoutManager();
            });
            services.AddSingleton<UpdateReportsManager>();
            services.AddSingleton<UpdateImageFilesManager>();
            // These type-mapped singletons are built by the container on first resolve, with their
            // constructor arguments injected.
            services.AddSingleton<IDataActionManager, DataActionManager>();
            services.AddSingleton<ICurrentUser, CurrentUser>();
            services.AddSingleton<IApplicationSettings, ApplicationSettings>();

            // The importable entity definitions are computed once, when this callback runs during
            // host building, rather than on each import.
            services.AddCsvEntityImporting(AppUtils.GetImportableEntityDefinitions());
        });

        return host;
    }
}

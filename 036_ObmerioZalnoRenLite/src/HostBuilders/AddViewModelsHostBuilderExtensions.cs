/*
 * Registers the WPF layer in the host container: shared Obmerio UI modules, the communication
 * channel UIs, each ZalnoRen Lite module's WPF registrations, and then the application's own view
 * models and view model factory. Module order only matters where two modules register the same
 * service type, because the later registration is the one resolved. All of the application's view
 * models are transient, so every resolve gives a fresh instance with no state shared between
 * screens.
 */
using DevExpress.Xpf.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obmerio.Communication.EMail.Wpf;
using Obmerio.Communication.Telegram.Wpf;
using Obmerio.Communication.TopluSms.Wpf;
using Obmerio.Communication.Twilio.Wpf;
using Obmerio.Communication.WhatsApp.Wpf;
using Obmerio.Communication.Wpf;
using Obmerio.Devices.Scale.Wpf;
using Obmerio.EntityFrameworkCore.SqlServer.Wpf;
using Obmerio.FraudProtection.Wpf;
using Obmerio.Generic.Ai.Wpf;
using Obmerio.Google.Translate.Wpf;
using Obmerio.HtmlHelp.Wpf;
using Obmerio.Importing.Wpf;
using Obmerio.Licensing.Wpf;
using Obmerio.ZalnoRen.Lite.Adjustment.Wpf;
using Obmerio.ZalnoRen.Lite.Analyzes.Wpf;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf;
using Obmerio.ZalnoRen.Lite.Case.Wpf;
using Obmerio.ZalnoRen.Lite.Contact.Domain;
using Obmerio.ZalnoRen.Lite.Contact.Wpf;
using Obmerio.ZalnoRen.Lite.Core;
using Obmerio.ZalnoRen.Lite.Customer.Wpf;
using Obmerio.ZalnoRen.Lite.DatabaseCopier.Wpf;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Wpf;
using Obmerio.ZalnoRen.Lite.FileStore.Wpf;
using Obmerio.ZalnoRen.Lite.Identity.Wpf;
using Obmerio.ZalnoRen.Lite.Note.Wpf;
using Obmerio.ZalnoRen.Lite.Product.Wpf;
using Obmerio.ZalnoRen.Lite.Reminder.Wpf;
using Obmerio.ZalnoRen.Lite.Retail.Wpf;
using Obmerio.ZalnoRen.Lite.Stock.Wpf;
using Obmerio.ZalnoRen.Lite.Translation.Wpf;
using Obmerio.ZalnoRen.Lite.ViewModels;
using Obmerio.ZalnoRen.Lite.ViewModels.Factories;
using Obmerio.ZalnoRen.Wpf;
using Obmerio.Reporting.Wpf;
using Obmerio.SystemInfo.Wpf;
using Obmerio.Updater.Wpf;
using Obmerio.Wpf;
using Obmerio.Wpf.ViewModels.Factories;

namespace Obmerio.ZalnoRen.Lite.HostBuilders;

public static class AddViewModelsHostBuilderExtensions
{
    /// <summary>
    /// The registrations happen when the host is built, not when this method is called, and the
    /// same host is returned for chaining.
    /// </summary>
    public static IHostBuilder AddViewModels(this IHostBuilder host)
    {
        host.ConfigureServices(services =>
        {
            services.AddObmerioWpf();
            services.AddObmerioDevicesScaleWpf();
            services.AddObmerioEntityFrameworkCoreSqlServerWpf();
            services.AddObmerioFraudProtectionWpf();
            services.AddObmerioGoogleTranslateWpf();
            services.AddObmerioGenericAiWpf();
            services.AddObmerioHtmlHelpWpf();
            services.AddObmerioImportingWpf();
            services.AddObmerioLicensingWpf();
            services.AddObmerioReportingWpf();
            services.AddObmerioSystemInfoWpf();
            services.AddObmerioUpdaterWpf();

            services.AddObmerioCommunicationWpf();
            services.AddObmerioCommunicationEMailWpf();
            services.AddObmerioCommunicationTelegramWpf();
            services.AddObmerioCommunicationTopluSmsWpf();
            services.AddObmerioCommunicationTwilioWpf();
            services.AddObmerioCommunicationWhatsAppWpf();
            services.AddObmerioZalnoRenWpf();
            services.AddObmerioZalnoRenLiteAdjustmentWpf();
            services.AddObmerioZalnoRenLiteAnalyzesWpf();
            services.AddObmerioZalnoRenLiteBulkShortMessageWpf();
            services.AddObmerioZalnoRenLiteCaseWpf();
            services.AddObmerioZalnoRenLiteContactWpf();
            services.AddObmerioZalnoRenLiteCustomerWpf();
            services.AddObmerioZalnoRenLiteDatabaseCopierWpf();
            services.AddObmerioZalnoRenLiteDatabaseImporterEvPosWpf();
            services.AddObmerioZalnoRenLiteFilesWpf();
            services.AddObmerioZalnoRenLiteIdentityWpf();
            services.AddObmerioZalnoRenLiteNoteWpf();
            services.AddObmerioZalnoRenLiteProductWpf();
            services.AddObmerioZalnoRenLiteReminderWpf();
            services.AddObmerioZalnoRenLiteRetailWpf();
            services.AddObmerioZalnoRenLiteStockWpf();
            services.AddObmerioZalnoRenLiteTranslationWpf();

            // Being transient, each of these view models gets a new instance on every resolve.
            services.AddTransient<AboutViewModel>();
            services.AddTransient<AdjustmentViewModel>();
            services.AddTransient<LoginViewModel>();

            services.AddTransient<MainViewModel>();
            services.AddTransient<UserSettingsViewModel>();
            
            // A new factory is built on each resolve.
            services.AddTransient<IViewModelFactory, ViewModelFactory>();
        });

        return host;
    }
}

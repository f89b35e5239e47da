/*
 * Holds the e-invoice settings as a bindable model and fills them with defaults on construction.
 * Each public property wraps a private field, and every setter goes through SetProperty from
 * BindableBase. The constructor takes most selection values from the Default members of the
 * manager classes. It derives the service and WSDL URLs from the chosen environment, and the
 * profile id from the chosen scenario and document type. These derived values are computed once,
 * and no setter recomputes them when their inputs change.
 */
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Settings
{
    public class EInvoiceOptionsModel : BindableBase
    {
        /// <summary>
        /// Backing fields are assigned only through their properties, including in the constructor,
        /// so every write goes through SetProperty. Assigning a field directly would bypass it.
        /// </summary>
        private string eInvoiceProvider;
        private string eLogoEnvironment;
        private string eLogoServiceUrl;
        private string eLogoWsdlUrl;
        private string eLogoUserName;
        private string eLogoPassword;
        private string eLogoAppName;
        private string eLogoAppVersion;
        private string eLogoSource;
        private string defaultDocumentType;
        private string itemNameSource;
        private string itemNameSource2;
        private string itemNameSource3;
        private string itemDescriptionSource;
        private string itemDescriptionSource2;
        private string itemDescriptionSource3;
        private string itemCodeSource;
        private string itemCodeSource2;
        private string itemCodeSource3;
        private string defaultScenario;
        private string defaultProfileId;
        /// <summary>
        /// The four boolean fields start as false, and the constructor sets only
        /// EInvoice_EnableDirectSendMode to true.
        /// </summary>
        private bool useELogoDocumentNumber;
        private bool enableDraftSendMode;
        private bool enableDirectSendMode;
        private string xsltUuid;
        private string mobilePdfApiKey;
        private bool enableAutoStatusCheck;

        public string EInvoice_Provider { get => eInvoiceProvider; set => SetProperty(ref eInvoiceProvider, value); }
        public string EInvoice_ELogoEnvironment { get => eLogoEnvironment; set => SetProperty(ref eLogoEnvironment, value); }
        public string EInvoice_ELogoServiceUrl { get => eLogoServiceUrl; set => SetProperty(ref eLogoServiceUrl, value); }
        public string EInvoice_ELogoWsdlUrl { get => eLogoWsdlUrl; set => SetProperty(ref eLogoWsdlUrl, value); }
        public string EInvoice_ELogoUserName { get => eLogoUserName; set => SetProperty(ref eLogoUserName, value); }
        public string EInvoice_ELogoPassword { get => eLogoPassword; set => SetProperty(ref eLogoPassword, value); }
        public string EInvoice_ELogoAppName { get => eLogoAppName; set => SetProperty(ref eLogoAppName, value); }
        public string EInvoice_ELogoAppVersion { get => eLogoAppVersion; set => SetProperty(ref eLogoAppVersion, value); }
        public string EInvoice_ELogoSource { get => eLogoSource; set => SetProperty(ref eLogoSource, value); }
        public string EInvoice_DefaultDocumentType { get => defaultDocumentType; set => SetProperty(ref defaultDocumentType, value); }
        public string EInvoice_ItemNameSource { get => itemNameSource; set => SetProperty(ref itemNameSource, value); }
        public string EInvoice_ItemNameSource2 { get => itemNameSource2; set => SetProperty(ref itemNameSource2, value); }
        public string EInvoice_ItemNameSource3 { get => itemNameSource3; set => SetProperty(ref itemNameSource3, value); }
        public string EInvoice_ItemDescriptionSource { get => itemDescriptionSource; set => SetProperty(ref itemDescriptionSource, value); }
        public string EInvoice_ItemDescriptionSource2 { get => itemDescriptionSource2; set => SetProperty(ref itemDescriptionSource2, value); }
        public string EInvoice_ItemDescriptionSource3 { get => itemDescriptionSource3; set => SetProperty(ref itemDescriptionSource3, value); }
        public string EInvoice_ItemCodeSource { get => itemCodeSource; set => SetProperty(ref itemCodeSource, value); }
        public string EInvoice_ItemCodeSource2 { get => itemCodeSource2; set => SetProperty(ref itemCodeSource2, value); }
        public string EInvoice_ItemCodeSource3 { get => itemCodeSource3; set => SetProperty(ref itemCodeSource3, value); }
        public string EInvoice_DefaultScenario { get => defaultScenario; set => SetProperty(ref defaultScenario, value); }
        public string EInvoice_DefaultProfileId { get => defaultProfileId; set => SetProperty(ref defaultProfileId, value); }
        public bool EInvoice_UseELogoDocumentNumber { get => useELogoDocumentNumber; set => SetProperty(ref useELogoDocumentNumber, value); }
        public bool EInvoice_EnableDraftSendMode { get => enableDraftSendMode; set => SetProperty(ref enableDraftSendMode, value); }
        public bool EInvoice_EnableDirectSendMode { get => enableDirectSendMode; set => SetProperty(ref enableDirectSendMode, value); }
        public string EInvoice_XsltUuid { get => xsltUuid; set => SetProperty(ref xsltUuid, value); }
        public string EInvoice_MobilePdfApiKey { get => mobilePdfApiKey; set => SetProperty(ref mobilePdfApiKey, value); }
        public bool EInvoice_EnableAutoStatusCheck { get => enableAutoStatusCheck; set => SetProperty(ref enableAutoStatusCheck, value); }

        public EInvoiceOptionsModel()
        {
            // The provider is fixed to the literal "eLogo". The eLogo user name, password,
            // application name, version, source, XSLT id and mobile PDF key are never assigned
            // here and stay null until a caller sets them.
            EInvoice_Provider = "eLogo";
            // The environment must be assigned before the next two lines, because both URLs are
            // looked up from it. A later change to EInvoice_ELogoEnvironment leaves these URLs
            // pointing at the first environment.
            EInvoice_ELogoEnvironment = ELogoEnvironmentManager.Default;
            EInvoice_ELogoServiceUrl = ELogoEnvironmentManager.GetServiceUrl(EInvoice_ELogoEnvironment);
            EInvoice_ELogoWsdlUrl = ELogoEnvironmentManager.GetWsdlUrl(EInvoice_ELogoEnvironment);
            EInvoice_DefaultDocumentType = EInvoiceDocumentTypeManager.Default;
            EInvoice_ItemNameSource = EInvoiceItemNameSourceManager.Default;
            // The second and third name sources are set to null, the same as their field default,
            // so only the first source holds a value.
            EInvoice_ItemNameSource2 = null;
            EInvoice_ItemNameSource3 = null;
            EInvoice_ItemDescriptionSource = EInvoiceItemDescriptionSourceManager.Default;
            EInvoice_ItemDescriptionSource2 = null;
            EInvoice_ItemDescriptionSource3 = null;
            EInvoice_ItemCodeSource = EInvoiceItemCodeSourceManager.Default;
            EInvoice_ItemCodeSource2 = null;
            EInvoice_ItemCodeSource3 = null;
            EInvoice_DefaultScenario = EInvoiceScenarioManager.Default;
            // This runs after the scenario and the document type are assigned, because it takes
            // both. Moving it above either assignment would pass that value as null.
            EInvoice_DefaultProfileId = EInvoiceScenarioManager.ResolveDefaultProfileId(EInvoice_DefaultScenario, EInvoice_DefaultDocumentType);
            // Direct sending is on by default while draft sending stays off, and nothing in this
            // model stops both flags from being true at once.
            EInvoice_EnableDirectSendMode = true;
        }
    }
}

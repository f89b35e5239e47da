/*
 * Defines the three document-type codes and builds translated code/label lists for them. It also
 * decides which document type is actually used for a receiver. Load fills DocumentTypes and
 * DocumentTypeFilters in one pass. Reading either property while its field is null triggers Load,
 * and a culture change rebuilds both. Every Load also puts both lists into VariablesCache. The
 * static IsValid, Normalize and ResolveForReceiver work on codes only. IsValidDocumentType works
 * on the translated labels of an instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public class EInvoiceDocumentTypeManager : IManagerLoader
    {
        public const string EInvoice = "EINVOICE";
        public const string EArchive = "EARCHIVE";
        public const string EArchiveType2 = "EARCHIVETYPE2";

        public static IReadOnlyList<string> All { get; } = [EInvoice, EArchive, EArchiveType2];

        private List<CodeDisplayName<string>>? documentTypes;
        private List<CodeDisplayName<string>>? documentTypeFilters;

        public static string Default => EInvoice;

        public List<CodeDisplayName<string>> DocumentTypes
        {
            get
            {
                if (documentTypes == null)
                {
                    Load();
                }

                return documentTypes!;
            }
            set => documentTypes = value;
        }

        public List<CodeDisplayName<string>> DocumentTypeFilters
        {
            get
            {
                if (documentTypeFilters == null)
                {
                    Load();
                }

                return documentTypeFilters!;
            }
            set => documentTypeFilters = value;
        }

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public EInvoiceDocumentTypeManager()
        {
            // HostManager must be able to supply ICultureManager when this runs. Afterwards each
            // culture change re-runs Load on this instance.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            // Both lists keep their instances across reloads, so references that callers already
            // hold are refilled rather than replaced.
            documentTypes ??= [];
            documentTypes.Clear();
            documentTypes.Add(new CodeDisplayName<string>(EInvoice, L["EInvoiceDocumentType_EInvoice"]));
            documentTypes.Add(new CodeDisplayName<string>(EArchive, L["EInvoiceDocumentType_EArchive"]));
            documentTypes.Add(new CodeDisplayName<string>(EArchiveType2, L["EInvoiceDocumentType_EArchiveType2"]));

            documentTypeFilters ??= [];
            documentTypeFilters.Clear();
            // The filter list starts with an extra entry whose code is empty and whose label is
            // the "All" translation, ahead of the three document types.
            documentTypeFilters.Add(new CodeDisplayName<string>("", L["All"]));
            // This has to follow the filling of documentTypes, because AddRange takes the items
            // that list holds at that moment.
            documentTypeFilters.AddRange(documentTypes);

            VariablesCache.Instance.Set("EInvoiceDocumentTypes", documentTypes);
            VariablesCache.Instance.Set("EInvoiceDocumentTypeFilters", documentTypeFilters);
        }

        public static bool IsValid(string? documentType)
        {
            // Codes must match exactly, including case. Null and empty input are invalid.
            return string.Equals(documentType, EInvoice, StringComparison.Ordinal)
                || string.Equals(documentType, EArchive, StringComparison.Ordinal)
                || string.Equals(documentType, EArchiveType2, StringComparison.Ordinal);
        }

        public static string Normalize(string? documentType)
        {
            return IsValid(documentType) ? documentType! : Default;
        }

        /// <summary>
        /// Missing or invalid requests first become EInvoice. EInvoice is then swapped for EArchive
        /// unless isGibUser is exactly true, so null counts the same as false. For example, (null,
        /// null) gives "EARCHIVE", ("EINVOICE", true) stays "EINVOICE", and ("EARCHIVETYPE2",
        /// false) stays "EARCHIVETYPE2".
        /// </summary>
        public static string ResolveForReceiver(string? requestedDocumentType, bool? isGibUser)
        {
            var normalized = Normalize(requestedDocumentType);
            if (string.Equals(normalized, EInvoice, StringComparison.Ordinal) && isGibUser != true)
            {
                return EArchive;
            }

            return normalized;
        }

        public bool IsValidDocumentType(string? documentTypeName)
        {
            if (string.IsNullOrEmpty(documentTypeName))
            {
                return false;
            }

            // This matches the translated label, not the code, and ignores case, so the answer
            // depends on the current culture. Reading DocumentTypes loads the list first if
            // needed.
            return DocumentTypes.Any(w => w.DisplayName.Equals(documentTypeName, StringComparison.OrdinalIgnoreCase));
        }
    }
}

using Obmerio.Core.Common;

namespace Obmerio.Ocr.Common;

/// <summary>
/// Localized list of the document kinds the registered OCR parsers read; rebuilt when the culture
/// changes.
/// </summary>
public class OcrDocumentTypeManager : IManagerLoader
{
    private List<CodeDisplayName<string>>? documentTypes;

    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public event TextEventHandler? Changed;

    public List<CodeDisplayName<string>> DocumentTypes
    {
        get
        {
            if (documentTypes == null)
                Load();
            return documentTypes!;
        }
    }

    public OcrDocumentTypeManager()
    {
        CultureManager.Changed += (_, _) => Load();
    }

    public void Load()
    {
        documentTypes ??= [];
        documentTypes.Clear();
        foreach (var code in new[] { "TurkishIdentityCard", "ForeignIdentityCard", "Passport", "Generic" })
            documentTypes.Add(new CodeDisplayName<string>(code, L["OcrDocumentType_" + code]));

        VariablesCache.Instance.Set("OcrDocumentTypes", documentTypes);
        Changed?.Invoke(this, new TextEventArgs("OcrDocumentTypes"));
    }
}

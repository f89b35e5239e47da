using Obmerio.Core.Common;
using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Common;

/// <summary>
/// Localized list of the places an OCR image can come from; rebuilt when the culture changes.
/// </summary>
public class OcrImageSourceTypeManager : IManagerLoader
{
    private List<CodeDisplayName<string>>? imageSourceTypes;

    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public event TextEventHandler? Changed;

    public List<CodeDisplayName<string>> ImageSourceTypes
    {
        get
        {
            if (imageSourceTypes == null)
                Load();
            return imageSourceTypes!;
        }
    }

    public OcrImageSourceTypeManager()
    {
        CultureManager.Changed += (_, _) => Load();
    }

    public void Load()
    {
        imageSourceTypes ??= [];
        imageSourceTypes.Clear();
        foreach (var code in new[] { OcrDocumentSourceTypes.LocalFile, OcrDocumentSourceTypes.InternetAddress, OcrDocumentSourceTypes.Webcam, OcrDocumentSourceTypes.Scanner })
            imageSourceTypes.Add(new CodeDisplayName<string>(code, L["OcrImageSourceType_" + code]));

        VariablesCache.Instance.Set("OcrImageSourceTypes", imageSourceTypes);
        Changed?.Invoke(this, new TextEventArgs("OcrImageSourceTypes"));
    }
}

/*
 * Holds the bindable state of the translate screen: the language list, the source text, its
 * translation, and the chosen source and target codes. Every setter goes through SetProperty, so
 * changes reach listeners such as the view model.
 */
using Google.Cloud.Translation.V2;
using Obmerio.Core.ViewModels;

namespace Obmerio.Google.Translate.Wpf.ViewModels;

public class TranslateModel : BindableBase
{
    public IList<Language>? Languages
    {
        get => languages;
        set => SetProperty(ref languages, value);
    }

    public string SourceLanguageText
    {
        get => sourceLanguageText;
        set => SetProperty(ref sourceLanguageText, value);
    }

    public string TranslatedLanguageText
    {
        get => translatedLanguageText;
        set => SetProperty(ref translatedLanguageText, value);
    }

    public string? SourceLanguageCode
    {
        get => sourceLanguageCode; set => SetProperty(ref sourceLanguageCode, value);
    }

    public string? TargetLanguageCode { get => targetLanguageCode; set => SetProperty(ref targetLanguageCode, value); }

    private IList<Language>? languages;
    /// <summary>
    /// Starts empty rather than null because the view model's can-translate check reads its Length.
    /// </summary>
    private string sourceLanguageText = String.Empty;
    private string translatedLanguageText;
    private string? sourceLanguageCode;
    private string? targetLanguageCode;
}

/*
 * Drives the translate screen. The constructor builds a Google translation client only when
 * settings hold a non-empty "GoogleApiKey", then loads languages and wires a translate command
 * whose enabled state follows the model. Running it sends the model's text and codes to the client
 * and stores the translation back.
 */
using DevExpress.Mvvm;
using Google.Cloud.Translation.V2;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Google.Translate.Wpf.ViewModels;

public class TranslateViewModel : SimpleViewModel<TranslateModel>
{
    public TranslateViewModel()
    {
        Model = new TranslateModel();
        TitleResourceKey = "TranslateViewTitle";
        SimpleDialogOptions = new DialogOptions() { Size = DialogSize.SizeToContent, Height = 280, Width = 420 };
        string? key = string.Empty;
        if (this.applicationSettings.Properties.ContainsKey("GoogleApiKey"))
            key = this.applicationSettings.Properties["GoogleApiKey"] as string;
        // With no key entry, or a null or empty one, client stays null and IsTranslationAvailable
        // is false.
        if (!string.IsNullOrEmpty(key))
        {
            var builder = new TranslationClientBuilder();
            builder.ApiKey = key;
            this.client = builder.Build();
        }

        // Without a client Languages stays null, and with one the list is fetched during
        // construction.
        Model.Languages = client?.ListLanguages("en");
        TranslateTextCommand = new DelegateCommand(OnTranslateText, OnCanTranslateText);
        // Re-evaluates the command whenever one of the three inputs that OnCanTranslateText checks
        // changes.
        Model.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(Model.SourceLanguageText):
                case nameof(Model.SourceLanguageCode):
                case nameof(Model.TargetLanguageCode):
                    TranslateTextCommand.RaiseCanExecuteChanged();
                    break;
            }
        };
        TranslateTextCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Resolved from the host on every access, not cached.
    /// </summary>
    private IApplicationSettings applicationSettings => HostManager.GetRequiredService<IApplicationSettings>();
    private TranslationClient? client;

    public bool IsTranslationAvailable => client is not null;

    public DelegateCommand TranslateTextCommand { get; set; }

    private bool OnCanTranslateText()
    {
        return Model.SourceLanguageText.Length > 0 && Model.SourceLanguageCode is not null &&
               Model.TargetLanguageCode is not null;
    }

    private void OnTranslateText()
    {
        var result = client!.TranslateText(Model.SourceLanguageText, Model.TargetLanguageCode, Model.SourceLanguageCode);
        Model.TranslatedLanguageText = result.TranslatedText;
    }
}

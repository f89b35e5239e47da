/*
 * Drives the OCR reader screen. A local file is picked or an address is set, and its preview is
 * loaded into an image editor. Analyze then sends either the editor's current image or a
 * provider-built input to the document OCR service, and fills the model with the result as text,
 * JSON and a dynamic object. Source providers come from the container and are looked up by source
 * type, while the two type managers come from HostManager and their Changed events refresh the
 * bound item lists. OCR settings are loaded from user settings at construction, range-checked, and
 * saved or reset by two commands, each of whose CanExecute returns false while Model.IsBusy is
 * set.
 */
using System.Reflection;

using DevExpress.Mvvm;

using Microsoft.Win32;

using Obmerio.Core.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Obmerio.Ocr.Common;
using Obmerio.Ocr.Models;
using Obmerio.Ocr.Services;
using Obmerio.Ocr.Wpf.Services;
using Obmerio.Wpf.Abstractions.ViewModels;

using System.Dynamic;
using System.IO;

using System.Windows;
using System.Windows.Media.Imaging;

using IOPath = System.IO.Path;

namespace Obmerio.Ocr.Wpf.ViewModels;

/// <summary>
/// OCR document reader view model.
/// </summary>
public sealed class OcrDocumentReaderViewModel : SimpleViewModel<OcrDocumentReaderModel>
{
    private readonly IDocumentOcrService documentOcrService;
    private readonly OcrDocumentTypeManager documentTypeManager;
    private readonly OcrImageSourceTypeManager imageSourceTypeManager;
    private readonly IReadOnlyDictionary<string, IOcrInputSourceProvider> sourceProviders;
    /// <summary>
    /// Built on the first read of PaddleModelItems and kept for the view model's lifetime.
    /// </summary>
    private IReadOnlyList<CodeDisplayName<PaddleOcrModelProfile>> paddleModelItems;

    public OcrDocumentReaderViewModel(IDocumentOcrService documentOcrService, IEnumerable<IOcrInputSourceProvider> sourceProviders)
    {
        // Created first because UpdatePreviewSource writes its Source and CreateInputAsync reads
        // it.
        PreviewImageEditor = new ImageEditorViewModel();

        this.documentOcrService = documentOcrService;
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.DoubleExtraLarge,
            Width = 700,
            Height = 760
        };

        documentTypeManager = HostManager.GetRequiredService<OcrDocumentTypeManager>();
        documentTypeManager.Changed += DocumentTypeManager_Changed;

        imageSourceTypeManager = HostManager.GetRequiredService<OcrImageSourceTypeManager>();
        imageSourceTypeManager.Changed += ImageSourceTypeManager_Changed;

        // The lookup ignores case, so a model SourceType of "localfile" finds the provider whose
        // SourceType is "LocalFile". Two providers with the same source type make ToDictionary
        // throw here.
        this.sourceProviders = sourceProviders.ToDictionary(x => x.SourceType, StringComparer.OrdinalIgnoreCase);

        // Model must exist before LoadOcrSettings writes into it and before the commands'
        // CanExecute checks read it.
        Model = new OcrDocumentReaderModel();
        LoadOcrSettings();

        BrowseLocalFile = new AsyncCommand(OnBrowseLocalFile, CanBrowseLocalFile);
        Analyze = new AsyncCommand(OnAnalyze, CanAnalyze);
        SaveOcrDefaults = new DelegateCommand(OnSaveOcrDefaults, CanSaveOcrDefaults);
        RestoreOcrDefaults = new DelegateCommand(OnRestoreOcrDefaults, CanSaveOcrDefaults);

        // A SourceType change re-checks whether browsing is allowed, and a change to SourceType or
        // SourceLocation reloads the preview.
        Model.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(OcrDocumentReaderModel.SourceType))
                BrowseLocalFile.RaiseCanExecuteChanged();

            if (e.PropertyName == nameof(OcrDocumentReaderModel.SourceType) ||
                e.PropertyName == nameof(OcrDocumentReaderModel.SourceLocation))
            {
                UpdatePreviewSource();
            }
        };
    }

    public IReadOnlyList<CodeDisplayName<string>> SourceTypeItems => imageSourceTypeManager.ImageSourceTypes;
    public IReadOnlyList<CodeDisplayName<string>> DocumentTypeItems => documentTypeManager.DocumentTypes;

    public IReadOnlyList<CodeDisplayName<PaddleOcrModelProfile>> PaddleModelItems =>
        paddleModelItems ??= CreatePaddleModelItems();

    public ImageEditorViewModel PreviewImageEditor { get; }

    public override Task InitializeAsync() => base.InitializeAsync();

    public IAsyncCommand BrowseLocalFile { get; }
    public IAsyncCommand Analyze { get; }

    public DelegateCommand SaveOcrDefaults { get; }
    public DelegateCommand RestoreOcrDefaults { get; }

    /// <summary>
    /// Allowed only for the LocalFile source type, compared without case, and only when not busy.
    /// </summary>
    private bool CanBrowseLocalFile() => string.Equals(Model.SourceType, "LocalFile", StringComparison.OrdinalIgnoreCase) && !Model.IsBusy;

    private bool CanAnalyze() => !Model.IsBusy;

    private bool CanSaveOcrDefaults() => !Model.IsBusy;

    private Task OnBrowseLocalFile()
    {
        var dialog = new OpenFileDialog()
        {
            Title = T("OcrDocumentReader_SelectImage", "Select image"),
            CheckFileExists = true,
            Filter = T("OcrDocumentReader_ImageFilesFilter", "Image files (*.png;*.jpg;*.jpeg;*.bmp;*.tif;*.tiff)|*.png;*.jpg;*.jpeg;*.bmp;*.tif;*.tiff|All files (*.*)|*.*")
        };

        // ShowDialog returns bool?, so both false and null leave the location unchanged. Setting
        // it reloads the preview through the model's PropertyChanged handler.
        if (dialog.ShowDialog() == true)
            Model.SourceLocation = dialog.FileName;

        // The dialog runs synchronously; the completed task only fits the AsyncCommand signature.
        return Task.CompletedTask;
    }

    private async Task OnAnalyze()
    {
        try
        {
            Model.IsBusy = true;
            Model.StatusText = T("OcrDocumentReader_Analyzing", "Analyzing...");

            OcrInput input = await CreateInputAsync().ConfigureAwait(false);
            // The model's document type string is passed as is. The result supplies the text
            // result, the parsed document and the metadata used below.
            OcrProcessingResult<OcrDocument> result = await documentOcrService.ProcessAsync(input, Model.DocumentType);

            Model.RecognizedText = result.TextResult.Text;
            Model.ResultJson = result.Document.ToJson();
            Model.ResultObject = ToDynamicObject(result);
            Model.StatusText = T("OcrDocumentReader_Completed", "Completed.");
        }
        catch (Exception ex)
        {
            // Errors go to the host's error reporting service when one is available, otherwise to
            // Msg.Error. In both cases the message also becomes the status text.
            IErrorReportingService service = HostManager.GetService<IErrorReportingService>();
            if (service == null)
                Msg.Error(ex.Message);
            else
                service.ReportError(ex);

            Model.Debug_WriteException(ex);
            Model.StatusText = ex.Message;
        }
        finally
        {
            // Runs after success and failure alike, so the busy flag is always cleared when an
            // analysis ends.
            Model.IsBusy = false;
        }
    }

    private async Task<OcrInput> CreateInputAsync()
    {
        // The editor's image takes precedence over the source provider, so whatever the editor
        // currently holds is what gets recognized. It is encoded as PNG whatever the original
        // format was, and the file name part of SourceLocation becomes the input's name.
        if (PreviewImageEditor.Model.Source != null)
        {
            byte[] bytes = ImageHelpers.ImageSourceToBytes(new PngBitmapEncoder(), PreviewImageEditor.Model.Source);

            // A null or empty encoding falls through to the source provider.
            if (bytes != null && bytes.Length > 0)
                return OcrInput.FromBytes(bytes, IOPath.GetFileName(Model.SourceLocation));
        }

        // An unknown source type throws NotSupportedException here, which OnAnalyze's catch
        // reports.
        IOcrInputSourceProvider provider = GetSourceProvider(Model.SourceType);

        // The provider receives the whole model and a default token that is never cancelled.
        return await provider.CreateInputAsync(Model, default).ConfigureAwait(false);
    }

    private void OnSaveOcrDefaults()
    {
        SaveCurrentOcrSettings();
        Model.StatusText = T("OcrDocumentReader_DefaultOptionsSaved", "Default OCR options saved.");
    }

    private void OnRestoreOcrDefaults()
    {
        // Only the model gets the fresh defaults; the stored user settings stay as they are until
        // Save is used.
        Model.OcrSettings = new OcrSettingsModel();
        Model.StatusText = T("OcrDocumentReader_DefaultOptionsRestored", "Default OCR options restored.");
    }

    private IOcrInputSourceProvider GetSourceProvider(string sourceType)
    {
        if (sourceProviders.TryGetValue(sourceType, out IOcrInputSourceProvider result))
            return result;

        // Webcam and Scanner get messages saying a provider must be registered for them; any other
        // key gets a generic message with the key filled in.
        throw new NotSupportedException(sourceType switch
        {
            "Webcam" =>
                T("OcrDocumentReader_WebcamProviderNotRegistered", "An IOcrInputSourceProvider implementation must be registered by the application for the webcam OCR source."),
            "Scanner" =>
                T("OcrDocumentReader_ScannerProviderNotRegistered", "An IOcrInputSourceProvider implementation must be registered by the application for the scanner OCR source."),
            _ =>
                string.Format(T("OcrDocumentReader_SourceTypeNotSupported", "OCR source is not supported: {0}."), sourceType)
        });
    }

    private void UpdatePreviewSource()
    {
        // A local path previews only if the file exists, and an address only if it parses as an
        // absolute URI; anything else, including null, clears the preview. Only the exact
        // spellings LocalFile and InternetAddress match here, unlike the case-insensitive provider
        // lookup.
        Model.PreviewSource = Model.SourceType switch
        {
            "LocalFile" when File.Exists(Model.SourceLocation) => CreatePreviewImage(new Uri(Model.SourceLocation, UriKind.Absolute)),
            "InternetAddress" when Uri.TryCreate(Model.SourceLocation, UriKind.Absolute, out Uri uri) => CreatePreviewImage(uri),
            _ => null
        };

        // Replacing the editor's image means earlier edits no longer reach CreateInputAsync.
        PreviewImageEditor.Model.Source = Model.PreviewSource;
    }

    private static BitmapImage CreatePreviewImage(Uri uri)
    {
        BitmapImage image = new();
        image.BeginInit();
        // OnLoad caches the image so the source stream is not kept open afterward, and color
        // profiles are not applied.
        image.CacheOption = BitmapCacheOption.OnLoad;
        image.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
        image.UriSource = uri;
        image.EndInit();
        // Freeze throws on a bitmap that cannot be frozen, so it is tried only when allowed.
        if (image.CanFreeze)
            image.Freeze();

        return image;
    }

    /// <summary>
    /// Builds a flat dynamic view of the result: five fixed keys first, then each public,
    /// non-indexed instance property of the document under a camel-case key, then metadata. A
    /// document property RawText becomes key rawText and overwrites the fixed entry with the same
    /// value.
    /// </summary>
    private static ExpandoObject ToDynamicObject(OcrProcessingResult<OcrDocument> result)
    {
        IDictionary<string, object> value = new ExpandoObject();
        value["documentType"] = result.DocumentType.ToString();
        value["confidence"] = result.TextResult.Confidence;
        value["language"] = result.TextResult.Language;
        value["sourceName"] = result.TextResult.SourceName;
        value["rawText"] = result.Document.RawText;

        // GetType uses the runtime type, so properties of derived document types are included.
        foreach (PropertyInfo property in result.Document.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
        {
            if (property.GetIndexParameters().Length > 0)
                continue;

            value[ToCamelCase(property.Name)] = property.GetValue(result.Document);
        }

        // Added only when non-empty, so consumers must handle a missing metadata key.
        if (result.Metadata.Count > 0)
            value["metadata"] = result.Metadata;

        return (ExpandoObject)value;
    }

    /// <summary>
    /// Lowers only the first character: "DocumentDate" becomes "documentDate" and "ID" becomes
    /// "iD". Blank names and names that already start in lower case are returned unchanged.
    /// </summary>
    private static string ToCamelCase(string value)
    {
        if (string.IsNullOrWhiteSpace(value) || char.IsLower(value[0]))
            return value;

        return char.ToLowerInvariant(value[0]) + value[1..];
    }

    /// <summary>
    /// Uses the localized string for the key, but a missing localizer, a blank value or a value
    /// equal to the key yields the given fallback.
    /// </summary>
    private string T(string key, string fallback)
    {
        if (L == null)
            return fallback;

        string value = L[key];

        return string.IsNullOrWhiteSpace(value) || value == key
            ? fallback
            : value;
    }

    /// <summary>
    /// Both handlers only renotify the bound list properties; the event text is not used.
    /// </summary>
    private void ImageSourceTypeManager_Changed(object sender, TextEventArgs e) => OnPropertyChanged(nameof(SourceTypeItems));
    private void DocumentTypeManager_Changed(object sender, TextEventArgs e) => OnPropertyChanged(nameof(DocumentTypeItems));

    private void LoadOcrSettings()
    {
        IUserSettingsManager settingsManager = HostManager.GetService<IUserSettingsManager>();

        // A missing settings manager or a null stored object both fall back to defaults.
        OcrSettingsModel stored =
            settingsManager?.GetObject(nameof(OcrSettingsModel), new OcrSettingsModel()) ??
            new OcrSettingsModel();

        // Copies the stored values into a new object, so the model never holds the instance
        // returned by the settings manager. A scale factor of zero or below becomes 2, then the
        // value is clamped to 1..4: stored 0 gives 2, 6 gives 4 and 0.5 gives 1.
        Model.OcrSettings = new OcrSettingsModel
        {
            PaddleModelProfile = stored.PaddleModelProfile,
            Enable180Classification = stored.Enable180Classification,
            AllowRotateDetection = stored.AllowRotateDetection,
            PreprocessingScaleFactor = Math.Clamp(stored.PreprocessingScaleFactor <= 0 ? 2f : stored.PreprocessingScaleFactor, 1f, 4f),
            EnableRegionOcr = stored.EnableRegionOcr,
            EnableOpenCvPreprocessing = stored.EnableOpenCvPreprocessing,
            EnableDebugArtifacts = stored.EnableDebugArtifacts
        };
    }

    /// <summary>
    /// Saves a clamped copy and puts that same copy on the model, so the screen shows the stored
    /// value: 5 is saved and shown as 4, and 0 as 1. Without a settings manager nothing is stored,
    /// but the model still gets the clamped copy.
    /// </summary>
    private void SaveCurrentOcrSettings()
    {
        IUserSettingsManager settingsManager = HostManager.GetService<IUserSettingsManager>();

        OcrSettingsModel settings = new()
        {
            PaddleModelProfile = Model.OcrSettings.PaddleModelProfile,
            Enable180Classification = Model.OcrSettings.Enable180Classification,
            AllowRotateDetection = Model.OcrSettings.AllowRotateDetection,
            PreprocessingScaleFactor = Math.Clamp(Model.OcrSettings.PreprocessingScaleFactor, 1f, 4f),
            EnableRegionOcr = Model.OcrSettings.EnableRegionOcr,
            EnableOpenCvPreprocessing = Model.OcrSettings.EnableOpenCvPreprocessing,
            EnableDebugArtifacts = Model.OcrSettings.EnableDebugArtifacts
        };

        settingsManager?.SetObject(nameof(OcrSettingsModel), settings);
        Model.OcrSettings = settings;
    }

    /// <summary>
    /// One item per enum value, in the order Enum.GetValues returns them.
    /// </summary>
    private static IReadOnlyList<CodeDisplayName<PaddleOcrModelProfile>> CreatePaddleModelItems() =>
        Enum.GetValues<PaddleOcrModelProfile>()
            .Select(model => new CodeDisplayName<PaddleOcrModelProfile>(model, GetPaddleModelDisplayName(model)))
            .ToList();

    /// <summary>
    /// Known profiles get spaced labels; any other value falls back to its enum name.
    /// </summary>
    private static string GetPaddleModelDisplayName(PaddleOcrModelProfile model) => model switch
    {
        PaddleOcrModelProfile.LatinV5 => "Latin V5",
        PaddleOcrModelProfile.EnglishV5 => "English V5",
        PaddleOcrModelProfile.ChineseV5 => "Chinese V5",
        PaddleOcrModelProfile.KoreanV5 => "Korean V5",
        PaddleOcrModelProfile.EastSlavicV5 => "East Slavic V5",
        PaddleOcrModelProfile.ThaiV5 => "Thai V5",
        PaddleOcrModelProfile.GreekV5 => "Greek V5",
        PaddleOcrModelProfile.CyrillicV5 => "Cyrillic V5",
        PaddleOcrModelProfile.ArabicV5 => "Arabic V5",
        PaddleOcrModelProfile.DevanagariV5 => "Devanagari V5",
        PaddleOcrModelProfile.TeluguV5 => "Telugu V5",
        PaddleOcrModelProfile.TamilV5 => "Tamil V5",
        _ => model.ToString()
    };
}

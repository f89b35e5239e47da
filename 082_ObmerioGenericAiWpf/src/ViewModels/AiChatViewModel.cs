/*
 * Drives the chat screen by sending the typed question to the assistant service and appending its
 * answer to the log, after turning any OPEN_UI lines into requests to open views. Input of the
 * form "/open name", or text that names a known screen together with an open, add, edit or copy
 * word, opens views directly without calling the assistant. Recent questions are kept in the
 * model, saved to settings as one newline-joined string, and browsed with an index driven by the
 * view's arrow keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Generic.Ai.Services;
using Obmerio.Generic.Ai.Wpf.Navigation;
using Obmerio.Generic.Ai.Wpf.Settings;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Generic.Ai.Wpf.ViewModels;

public sealed class AiChatViewModel : SimpleViewModel<AiChatModel>
{
    private const int MaxMruCount = 20;
    /// <summary>
    /// Services are resolved from the host on every access instead of being held in fields.
    /// </summary>
    private IAiDbAssistant assistant => HostManager.GetRequiredService<IAiDbAssistant>();
    private AiChatUiSettings uiSettings => HostManager.GetRequiredService<AiChatUiSettings>();
    private IAiUiNavigator uiNavigator => HostManager.GetRequiredService<IAiUiNavigator>();
    public string TitleResourceKey = "AiChat_Title";
    /// <summary>
    /// Position in MruQuestions while browsing with the arrow keys; -1 means not browsing, and 0 is
    /// the newest question.
    /// </summary>
    private int mruIndex = -1;

    public AiChatViewModel()
    {
        Model = new AiChatModel();
        SendCommand = new AsyncCommand(SendAsync, CanSend);
        CopyCommand = new DelegateCommand<string>(Copy);
        UseMruCommand = new DelegateCommand(UseSelectedMru, () => !string.IsNullOrWhiteSpace(Model.SelectedMruQuestion));
        OpenListViewCommand = new AsyncCommand<object>(OpenListViewAsync);
        OpenSimpleViewCommand = new AsyncCommand<object>(OpenSimpleViewAsync);

        // Keeps command enablement in step with the model and writes a changed model choice
        // straight to the settings.
        Model.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(AiChatModel.Input):
                case nameof(AiChatModel.IsBusy):
                    SendCommand.RaiseCanExecuteChanged();
                    break;
                case nameof(AiChatModel.SelectedMruQuestion):
                    UseMruCommand.RaiseCanExecuteChanged();
                    break;
                case nameof(AiChatModel.AiModel):
                    uiSettings.AiChatModel = Model.AiModel;
                    uiSettings.Save();
                    break;
            }
        };

        LoadMru();
    }

    public IAsyncCommand SendCommand { get; }
    public DelegateCommand<string> CopyCommand { get; }
    public DelegateCommand UseMruCommand { get; }
    public IAsyncCommand OpenListViewCommand { get; }
    public IAsyncCommand OpenSimpleViewCommand { get; }

    /// <summary>
    /// Sizes the dialog, restores the saved model name or falls back to gpt-4o-mini, and adds the
    /// welcome message only to an empty log so it is never repeated.
    /// </summary>
    public override Task InitializeAsync()
    {
        SimpleDialogOptions.Width = 900;
        SimpleDialogOptions.Height = 650;
        Model.AiModel = string.IsNullOrWhiteSpace(uiSettings.AiChatModel) ? "gpt-4o-mini" : uiSettings.AiChatModel;

        if (Model.Messages.Count == 0)
            Model.Messages.Add(FormatAssistantMessage(L["AiChat_WelcomeMessage"]));

        return Task.CompletedTask;
    }

    private bool CanSend()
    {
        return !Model.IsBusy && !string.IsNullOrWhiteSpace(Model.Input);
    }

    /// <summary>
    /// A /open command is intercepted first, so it is neither recorded as a recent question nor
    /// sent to the assistant.
    /// </summary>
    private async Task SendAsync()
    {
        var question = (Model.Input ?? string.Empty).Trim();
        if (string.IsNullOrWhiteSpace(question)) return;
        if (TryHandleSlashCommand()) return;

        AddToMru(question);

        // The input is cleared and IsBusy set before the call, so Send stays disabled until the
        // finally block resets it.
        Model.Input = string.Empty;
        var userMsg = FormatUserMessage(question);
        Model.PendingMessage = userMsg;
        Model.Messages.Add(userMsg);
        Model.IsBusy = true;

        try
        {
            // Caps the wait at two minutes; if the assistant honors the token, the cancellation
            // exception reaches the catch below like any other failure.
            using var cts = new CancellationTokenSource(TimeSpan.FromMinutes(2));
            var answer = await assistant.AnswerAsync(question, cts.Token);

            var (cleanAnswer, openUiRequests) = ExtractOpenUiRequests(answer);
            if (!string.IsNullOrWhiteSpace(cleanAnswer))
                Model.Messages.Add(FormatAssistantMessage(cleanAnswer));

            // Directives are started without awaiting, so the busy state clears before any view
            // opens, and each result message is appended when its navigation finishes.
            foreach (var request in openUiRequests)
                _ = HandleOpenUiDirectiveAsync(request);
        }
        catch (Exception ex)
        {
            // Besides the error dialog, the log also records the error text, so the conversation
            // shows why no answer came.
            messageService.Error(L["AiChat_ErrorTitle"], ex);
            Model.Messages.Add(FormatAssistantMessage(string.Format(L["AiChat_ErrorDetailFormat"], ex.Message)));
        }
        finally
        {
            Model.IsBusy = false;
            Model.PendingMessage = null;
        }
    }

    /// <summary>
    /// Splits on CRLF or LF, trims each line, and moves lines starting with OPEN_UI: (any case)
    /// into the directive list, rejoining the remaining lines with the platform newline. For
    /// "Done.\nOPEN_UI: ListOfProduct\nopen_ui: listofproduct" it returns ("Done.",
    /// ["ListOfProduct"]), because duplicates are dropped case-insensitively and the first is kept.
    /// </summary>
    private static (string Answer, string[] Directives) ExtractOpenUiRequests(string answer)
    {
        if (string.IsNullOrWhiteSpace(answer))
            return (string.Empty, []);

        var normalized = answer
            .Split(["\r\n", "\n"], StringSplitOptions.None)
            .Select(l => l.Trim())
            .ToArray();

        var directives = new System.Collections.Generic.List<string>();
        var rest = new System.Collections.Generic.List<string>();

        foreach (var line in normalized)
        {
            if (line.StartsWith("OPEN_UI:", StringComparison.OrdinalIgnoreCase))
            {
                var directive = line["OPEN_UI:".Length..].Trim();
                if (!string.IsNullOrWhiteSpace(directive))
                    directives.Add(directive);
                continue;
            }

            rest.Add(line);
        }

        return (string.Join(Environment.NewLine, rest).Trim(), directives.Distinct(StringComparer.OrdinalIgnoreCase).ToArray());
    }

    /// <summary>
    /// The first word is the view name. An AddOrEdit name takes its mode from word two (default
    /// "add") and an optional GUID id from word three, and any word shaped key=value, with text on
    /// both sides, becomes an argument. "AddOrEditProduct edit &lt;guid&gt; Name=Pen" gives mode
    /// "edit", that id and {Name: Pen}. Any other name uses the list-then-simple-view fallback.
    /// </summary>
    private async Task HandleOpenUiDirectiveAsync(string directive)
    {
        var raw = (directive ?? string.Empty).Trim();
        var parts = raw.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return;

        var viewName = parts[0];
        if (viewName.StartsWith("AddOrEdit", StringComparison.OrdinalIgnoreCase))
        {
            var mode = parts.Length > 1 ? parts[1] : "add";
            Guid? id = null;
            if (parts.Length > 2 && Guid.TryParse(parts[2], out var parsed))
                id = parsed;

            Dictionary<string, string>? args = null;
            foreach (var p in parts.Skip(1))
            {
                var idx = p.IndexOf('=');
                if (idx <= 0 || idx >= p.Length - 1) continue;
                args ??= new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                args[p[..idx]] = p[(idx + 1)..];
            }

            bool openedAddOrEdit = await uiNavigator.TryOpenAddOrEditAsync(viewName, mode, id, args);

            Model.Messages.Add(FormatOpenViewMessage(viewName, openedAddOrEdit, mode));
            return;
        }

        await OpenViewFromChatAsync(viewName);
    }

    /// <summary>
    /// Handles "/open name": it clears the input, starts opening the view without awaiting, and
    /// returns true. Text without a leading slash, with fewer than two words, or with another
    /// command word returns false and leaves the input untouched for sending. Any words after the
    /// name are ignored.
    /// </summary>
    public bool TryHandleSlashCommand()
    {
        var input = (Model.Input ?? string.Empty).Trim();
        if (string.IsNullOrWhiteSpace(input))
            return false;

        if (!input.StartsWith("/", StringComparison.Ordinal))
            return false;

        var parts = input.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length < 2)
            return false;

        var cmd = parts[0];
        var target = parts[1];

        if (!string.Equals(cmd, "/open", StringComparison.OrdinalIgnoreCase))
            return false;

        Model.Input = string.Empty;
        _ = OpenViewFromChatAsync(target);
        return true;
    }

    /// <summary>
    /// When the text resolves to a screen request, clears the input and opens an editor or view;
    /// otherwise it returns false and keeps the input.
    /// </summary>
    public bool TryHandleNaturalOpenIntent()
    {
        var input = (Model.Input ?? string.Empty).Trim();
        if (string.IsNullOrWhiteSpace(input))
            return false;

        if (!TryResolveViewRequestFromText(input, out var viewName, out var mode, out var id))
            return false;

        Model.Input = string.Empty;
        if (viewName.StartsWith("AddOrEdit", StringComparison.OrdinalIgnoreCase))
            _ = OpenAddOrEditFromChatAsync(viewName, mode, id);
        else
            _ = OpenViewFromChatAsync(viewName);
        return true;
    }

    private static bool TryResolveViewRequestFromText(string text, out string viewName, out string? mode, out Guid? id)
    {
        viewName = string.Empty;
        mode = null;
        id = null;

        // Matching is by case-insensitive substring, and the first entry found wins. Longer
        // phrases such as "ürün grubu", "kasa hareket grubu" and "stok hareket detayı" therefore
        // come before the shorter "ürün", "kasa hareket" and "stok hareket" they contain. Each
        // entry is (aliases, list view, editor view), and an empty editor name means the screen
        // has no editor.
        var viewByAlias = new[]
        {
            (new[] { "ürün grubu", "urun grubu", "product group", "product groups" }, "ListOfProductGroup", "AddOrEditProductGroup"),
            (new[] { "ürün markası", "urun markasi", "product brand", "product brands" }, "ListOfProductBrand", "AddOrEditProductBrand"),
            (new[] { "dosya grubu", "dosya grupları", "file group", "file groups" }, "ListOfFileGroup", "AddOrEditFileGroup"),
            (new[] { "müşteri grubu", "musteri grubu", "customer group", "customer groups" }, "ListOfCustomerGroup", "AddOrEditCustomerGroup"),
            (new[] { "kasa tanımı", "kasa tanimi", "case definition", "case definitions" }, "ListOfCaseDefinition", "AddOrEditCaseDefinition"),
            (new[] { "kasa hareket grubu", "kasa hareket grubu", "case transaction group", "case transaction groups" }, "ListOfCaseTransactionGroup", "AddOrEditCaseTransactionGroup"),
            (new[] { "kasa hareket", "kasa hareketi", "case transaction", "case transactions" }, "ListOfCaseTransaction", "AddOrEditCaseTransaction"),
            (new[] { "stok hareket detayı", "stok hareket detayi", "stock transaction detail", "stock transaction details" }, "ListOfStockTransactionDetail", "AddOrEditStockTransactionDetail"),
            (new[] { "stok hareket", "stok hareketi", "stock transaction", "stock transactions" }, "ListOfStockTransaction", "AddOrEditStockTransaction"),
            (new[] { "not", "notes", "note" }, "ListOfNote", "AddOrEditNote"),
            (new[] { "hatırlat", "hatirlat", "reminder", "reminders" }, "ListOfReminder", "AddOrEditReminder"),
            (new[] { "ürün", "urun", "products", "product" }, "ListOfProduct", "AddOrEditProduct"),
            (new[] { "müşteri", "musteri", "customers", "customer" }, "ListOfCustomer", "AddOrEditCustomer"),
            (new[] { "fatura", "invoice", "invoices" }, "ListOfInvoice", "AddOrEditInvoice"),
            (new[] { "rapor", "reports", "report" }, "Reports", ""),
            (new[] { "kullanıcı", "kullanici", "user", "users" }, "ListOfUser", "AddOrEditUser"),
            (new[] { "dosya", "file", "files" }, "ListOfFile", "AddOrEditFile"),
            (new[] { "çeviri", "ceviri", "translation", "translations" }, "ListOfTranslation", "AddOrEditTranslation")
        };

        string[] openKeywords = ["aç", "ac", "open", "göster", "goster", "git", "navigate"];
        string[] addKeywords = ["ekle", "yeni", "add", "create", "new"];
        string[] editKeywords = ["düzenle", "duzenle", "güncelle", "guncelle", "edit", "update"];
        string[] copyKeywords = ["kopya", "kopyala", "copy", "duplicate"];

        var isAdd = addKeywords.Any(k => text.Contains(k, StringComparison.OrdinalIgnoreCase));
        var isEdit = editKeywords.Any(k => text.Contains(k, StringComparison.OrdinalIgnoreCase));
        var isCopy = copyKeywords.Any(k => text.Contains(k, StringComparison.OrdinalIgnoreCase));
        var hasOpenAction = openKeywords.Any(k => text.Contains(k, StringComparison.OrdinalIgnoreCase));
        if (!hasOpenAction && !isAdd && !isEdit && !isCopy)
            return false;

        // The first word that parses as a GUID becomes the id.
        foreach (var token in text.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (Guid.TryParse(token, out var parsed))
            {
                id = parsed;
                break;
            }
        }

        foreach (var item in viewByAlias)
        {
            if (!item.Item1.Any(k => text.Contains(k, StringComparison.OrdinalIgnoreCase)))
                continue;

            // With an add, edit or copy word, the editor is chosen where one exists, and add beats
            // copy, which beats edit: "yeni ürün ekle" gives AddOrEditProduct in mode "add".
            // Otherwise the list view is used, so "open invoices" gives ListOfInvoice.
            if ((isAdd || isEdit || isCopy) && !string.IsNullOrWhiteSpace(item.Item3))
            {
                viewName = item.Item3;
                mode = isAdd ? "add" : isCopy ? "copy" : isEdit ? "edit" : "add";
                return true;
            }

            viewName = item.Item2;
            return true;
        }

        return false;
    }

    /// <summary>
    /// A null mode opens the editor as "add", but the log message then uses the template that has
    /// no mode.
    /// </summary>
    private async Task OpenAddOrEditFromChatAsync(string viewName, string? mode, Guid? id)
    {
        var ok = await uiNavigator.TryOpenAddOrEditAsync(viewName, mode ?? "add", id);
        Model.Messages.Add(FormatOpenViewMessage(viewName, ok, mode));
    }

    /// <summary>
    /// Tries a list view first and falls back to a simple view only on failure; exactly one result
    /// message is logged.
    /// </summary>
    private async Task OpenViewFromChatAsync(string viewName)
    {
        var openedList = await uiNavigator.TryOpenListViewAsync(viewName);
        var ok = openedList
            ? true
            : await uiNavigator.TryOpenSimpleViewAsync(viewName);

        Model.Messages.Add(FormatOpenViewMessage(viewName, ok));
    }

    /// <summary>
    /// A parameter that is not a string, or is blank, does nothing and logs nothing.
    /// </summary>
    private async Task OpenListViewAsync(object? viewName)
    {
        if (viewName is not string name || string.IsNullOrWhiteSpace(name)) return;

        var ok = await uiNavigator.TryOpenListViewAsync(name);
        Model.Messages.Add(FormatOpenViewMessage(name, ok));
    }

    private async Task OpenSimpleViewAsync(object? viewName)
    {
        if (viewName is not string name || string.IsNullOrWhiteSpace(name)) return;

        var ok = await uiNavigator.TryOpenSimpleViewAsync(name);
        Model.Messages.Add(FormatOpenViewMessage(name, ok));
    }

    private string FormatUserMessage(string text)
    {
        return string.Format(L["AiChat_UserMessageFormat"], text);
    }

    private string FormatAssistantMessage(string text)
    {
        return string.Format(L["AiChat_AssistantMessageFormat"], text);
    }

    /// <summary>
    /// A non-blank mode selects templates that take the mode as the second placeholder; every
    /// result is wrapped as an assistant message.
    /// </summary>
    private string FormatOpenViewMessage(string viewName, bool isSuccess, string? mode = null)
    {
        if (!string.IsNullOrWhiteSpace(mode))
        {
            var templateWithMode = isSuccess
                ? L["AiChat_OpenViewWithModeSuccessFormat"]
                : L["AiChat_OpenViewWithModeFailureFormat"];
            return FormatAssistantMessage(string.Format(templateWithMode, viewName, mode));
        }

        var template = isSuccess
            ? L["AiChat_OpenViewSuccessFormat"]
            : L["AiChat_OpenViewFailureFormat"];
        return FormatAssistantMessage(string.Format(template, viewName));
    }

    private void Copy(string? text)
    {
        if (string.IsNullOrWhiteSpace(text)) return;
        try
        {
            System.Windows.Clipboard.SetText(text);
        }
        catch
        {
            // Clipboard can fail in some environments (eg. remote sessions).
        }
    }

    private void UseSelectedMru()
    {
        if (string.IsNullOrWhiteSpace(Model.SelectedMruQuestion)) return;
        Model.Input = Model.SelectedMruQuestion!;
    }

    /// <summary>
    /// Trimming also strips any carriage returns left by the split, and blank entries are skipped.
    /// </summary>
    private void LoadMru()
    {
        Model.MruQuestions.Clear();
        var raw = uiSettings.AiChatMruQuestions;
        if (string.IsNullOrWhiteSpace(raw)) return;

        foreach (var q in raw
                     .Split(["\n"], StringSplitOptions.RemoveEmptyEntries)
                     .Select(s => s.Trim())
                     .Where(s => !string.IsNullOrWhiteSpace(s)))
        {
            Model.MruQuestions.Add(q);
        }
    }

    /// <summary>
    /// Moves the question to the front, removing an earlier copy that differs only in case, drops
    /// the oldest entries past MaxMruCount, saves the list and ends browsing. Asking "Hello" with
    /// ["a","hello","b"] leaves ["Hello","a","b"].
    /// </summary>
    private void AddToMru(string question)
    {
        var q = question.Trim();
        if (string.IsNullOrWhiteSpace(q)) return;

        var existing = Model.MruQuestions.FirstOrDefault(x => string.Equals(x, q, StringComparison.OrdinalIgnoreCase));
        if (existing is not null)
            Model.MruQuestions.Remove(existing);

        Model.MruQuestions.Insert(0, q);
        while (Model.MruQuestions.Count > MaxMruCount)
            Model.MruQuestions.RemoveAt(Model.MruQuestions.Count - 1);

        uiSettings.AiChatMruQuestions = string.Join("\n", Model.MruQuestions);
        uiSettings.Save();
        mruIndex = -1;
    }

    /// <summary>
    /// Steps from newest toward oldest, starting at index 0 and stopping at the last entry.
    /// </summary>
    public void SelectPreviousMru()
    {
        if (Model.MruQuestions.Count == 0) return;
        if (mruIndex < 0)
            mruIndex = 0;
        else
            mruIndex = Math.Min(mruIndex + 1, Model.MruQuestions.Count - 1);

        Model.SelectedMruQuestion = Model.MruQuestions[mruIndex];
        Model.Input = Model.SelectedMruQuestion!;
    }

    /// <summary>
    /// Steps toward newer entries; from the newest it leaves browsing and clears the input. With
    /// three entries, Up, Up, Down, Down gives indexes 0, 1, 0 and then -1 with empty input.
    /// </summary>
    public void SelectNextMru()
    {
        if (Model.MruQuestions.Count == 0) return;
        if (mruIndex <= 0)
        {
            mruIndex = -1;
            Model.SelectedMruQuestion = null;
            Model.Input = string.Empty;
            return;
        }

        mruIndex = Math.Max(mruIndex - 1, 0);
        Model.SelectedMruQuestion = Model.MruQuestions[mruIndex];
        Model.Input = Model.SelectedMruQuestion!;
    }

    public void ClearInputAndResetMruNavigation()
    {
        mruIndex = -1;
        Model.SelectedMruQuestion = null;
        Model.Input = string.Empty;
    }
}

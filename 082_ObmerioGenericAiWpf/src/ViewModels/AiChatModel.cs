/*
 * Bindable state for the chat screen: the message log, recent questions, model choices, the text
 * being typed and a busy flag, with each scalar property raising change notification through
 * SetProperty.
 */
using System.Collections.ObjectModel;
using Obmerio.Core.ViewModels;

namespace Obmerio.Generic.Ai.Wpf.ViewModels;

public class AiChatModel : BindableBase
{
    public ObservableCollection<string> Messages { get; } = [];
    public ObservableCollection<string> MruQuestions { get; } = [];
    public ObservableCollection<string> AvailableModels { get; } = new()
    {
        "gpt-4o-mini",
        "gpt-4o",
        "gpt-4.1-mini",
        "gpt-4.1"
    };

    /// <summary>
    /// Holds the user message awaiting an answer; the view model sets it when sending and clears it
    /// when the request ends.
    /// </summary>
    private string? pendingMessage;
    public string? PendingMessage
    {
        get => pendingMessage;
        set => SetProperty(ref pendingMessage, value);
    }

    private string? input;
    public string? Input
    {
        get => input;
        set => SetProperty(ref input, value);
    }

    private bool isBusy;
    public bool IsBusy
    {
        get => isBusy;
        set => SetProperty(ref isBusy, value);
    }

    private string? aiModel = "gpt-4o-mini";
    public string? AiModel
    {
        get => aiModel;
        set => SetProperty(ref aiModel, value);
    }

    private string? selectedMruQuestion;
    public string? SelectedMruQuestion
    {
        get => selectedMruQuestion;
        set => SetProperty(ref selectedMruQuestion, value);
    }
}

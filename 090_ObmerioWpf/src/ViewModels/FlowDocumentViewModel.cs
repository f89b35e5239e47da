/*
 * Holds a FlowDocument for display, plus the translation source given at construction.
 */
using Obmerio.Core.Common;
using System.Windows.Documents;

namespace Obmerio.Wpf.ViewModels;

public class FlowDocumentViewModel : EmptyViewModel
{
    public FlowDocumentViewModel(ITranslationSource l)
    {
        L = l;
    }
    private FlowDocument source;
    public FlowDocument Source { get => source; set => source = value; }
}

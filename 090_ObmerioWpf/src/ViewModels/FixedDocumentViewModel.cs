/*
 * Holds a paginated document source for display, plus the translation source given at
 * construction.
 */
using Obmerio.Core.Common;
using System.Windows.Documents;

namespace Obmerio.Wpf.ViewModels;

public class FixedDocumentViewModel : EmptyViewModel
{
    public FixedDocumentViewModel(ITranslationSource l)
    {
        L = l;
    }
    private IDocumentPaginatorSource source;
    public IDocumentPaginatorSource Source { get => source; set => source = value; }
}

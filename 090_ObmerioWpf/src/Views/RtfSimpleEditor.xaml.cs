/*
 * Constructs a WPF view derived from SimpleView whose content comes entirely from its XAML markup.
 */
using DevExpress.Xpf.RichEdit;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Wpf.Views {
    /// <summary>
    /// Interaction logic for RtfSimpleEditor.xaml
    /// </summary>
    public partial class RtfSimpleEditor : SimpleView {
        public RtfSimpleEditor() {
            // Builds the element tree from the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}

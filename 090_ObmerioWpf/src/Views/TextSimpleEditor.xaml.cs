using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Wpf.Views {
    /// <summary>
    /// Interaction logic for TextSimpleEditor.xaml
    /// </summary>
    public partial class TextSimpleEditor : SimpleView {
        /// <summary>
        /// All behavior lives in the TextEditorUI declared in markup.
        /// </summary>
        public TextSimpleEditor() {
            InitializeComponent();
        }
    }
}

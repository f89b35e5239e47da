using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Wpf.Views {
    /// <summary>
    /// Interaction logic for SpreadsheetEditor.xaml
    /// </summary>
    public partial class SpreadsheetEditor : SimpleView {
        /// <summary>
        /// Hosts a bare SpreadsheetControl with no toolbar; all layout comes from the markup.
        /// </summary>
        public SpreadsheetEditor() {
            InitializeComponent();
        }
    }
}

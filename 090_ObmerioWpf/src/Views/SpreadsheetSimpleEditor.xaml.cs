using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Wpf.Views {
    /// <summary>
    /// Interaction logic for SpreadsheetSimpleEditor.xaml
    /// </summary>
    public partial class SpreadsheetSimpleEditor : SimpleView {
        /// <summary>
        /// Toolbar buttons pass spreadsheetControl as the command parameter, so the markup must
        /// load first.
        /// </summary>
        public SpreadsheetSimpleEditor() {
            InitializeComponent();
        }
    }
}

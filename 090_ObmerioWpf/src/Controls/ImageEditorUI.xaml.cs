/*
 * Code-behind for a XAML user control whose editor behavior handler clears the edit menu item
 * list, leaving that list empty.
 */
using System.Windows.Controls;

using DevExpress.Xpf.Editors;

namespace Obmerio.Wpf.Controls
{
    /// <summary>
    /// Interaction logic for ImageEditorUI.xaml
    /// </summary>
    public partial class ImageEditorUI : UserControl
    {
        public ImageEditorUI()
        {
            InitializeComponent();
        }

        private void editBehavior_CustomEditMenuItems(object sender, CustomEditMenuItemsEventArgs e)
        {
            e.EditMenuItems.Clear();
        }
    }
}

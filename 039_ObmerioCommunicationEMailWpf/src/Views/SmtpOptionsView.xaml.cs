/*
 * Code-behind for the SMTP options view; it only loads its XAML markup.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.EMail.Wpf.Views
{
    public partial class SmtpOptionsView : SimpleView
    {
        public SmtpOptionsView()
        {
            InitializeComponent();
        }
    }
}

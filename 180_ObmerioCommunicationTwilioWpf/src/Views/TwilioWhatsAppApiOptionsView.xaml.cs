/*
 * Code-behind for the Twilio WhatsApp options view, whose constructor only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.Twilio.Wpf.Views
{
    public partial class TwilioWhatsAppApiOptionsView : SimpleView
    {
        public TwilioWhatsAppApiOptionsView()
        {
            InitializeComponent();
        }
    }
}

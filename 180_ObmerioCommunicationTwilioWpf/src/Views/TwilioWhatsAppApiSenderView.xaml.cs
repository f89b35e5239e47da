/*
 * Code-behind for the Twilio WhatsApp sender view, whose constructor only loads the markup.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.Communication.Twilio.Wpf.Views
{
    public partial class TwilioWhatsAppApiSenderView : SimpleView
    {
        public TwilioWhatsAppApiSenderView()
        {
            InitializeComponent();
        }
    }
}

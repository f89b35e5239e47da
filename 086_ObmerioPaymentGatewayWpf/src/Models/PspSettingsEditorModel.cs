/*
 * Bindable model with no members, used as the Model type of the settings editor view model.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.PaymentGateway.Wpf.Models;

public class PspSettingsEditorModel : BindableBase
{
}

/*
 * Bindable model that adds no members to BindableBase.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.FiscalCashRegister.Wpf.Models;

public class FcrSettingsEditorModel : BindableBase
{
}

/*
 * Abstract CrudView subtype with no members of its own; it gets the shared theme merge from its
 * base.
 */
namespace Obmerio.Wpf.Abstractions.Controls;

public abstract class AddOrEditView : CrudView;

/*
 * Memberless abstract CrudView subtype; its constructor still runs the shared theme merge.
 */
namespace Obmerio.Wpf.Abstractions.Controls;

public abstract class ListOfView : CrudView;

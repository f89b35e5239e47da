/*
 * Concrete, memberless CrudView, so it can be created directly and still gets the shared themes.
 */
namespace Obmerio.Wpf.Abstractions.Controls;

public class SimpleView : CrudView;

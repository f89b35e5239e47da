using System.Runtime.CompilerServices;

// Obmerio.Wpf reads this library's string table by name (Msg, HtmlHelper: L[Strings.Confirm], ...).
[assembly: InternalsVisibleTo("Obmerio.Wpf")]

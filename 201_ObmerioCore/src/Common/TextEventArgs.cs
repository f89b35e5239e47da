namespace Obmerio.Core.Common;

/// <summary>
/// ICultureManager.Changed uses this to pass the new culture text.
/// </summary>
public delegate void TextEventHandler(object sender, TextEventArgs e);

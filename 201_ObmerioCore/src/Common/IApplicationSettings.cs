namespace Obmerio.Core.Common;

/// <summary>
/// Implementations are disposable, so owners must dispose them.
/// </summary>
public interface IApplicationSettings : IDisposable
{
    public Guid? Id { get; set; }
    /// <summary>
    /// .Net Core is based on the observer pattern, 
    /// any change must be done on the <see cref="Properties"/> dictionary and then notifying through the event <see cref="Changed"/>
    /// </summary>
    public event EventHandler? Changed;

    public string? CompanyName { get; set; }
    public byte[]? CompanyLogo { get; set; }
    public string? ThemeName { get; set; }
    public string? CultureName { get; set; }
    public LayoutSize LayoutSize { get; set; }
    /// <summary>
    /// Values are nullable, so GetPropertyValue may return default when a key holds null.
    /// </summary>
    public Dictionary<string, object?> Properties { get; set; }

    public T? GetPropertyValue<T>(string key);

    public void SetProperties(IDictionary<string, object?> items);

    public Task LoadData();

}

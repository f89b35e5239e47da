namespace Obmerio.Importing.Mapping;

/// <param name="SourceColumn">CSV kolon adı (örn: Kod, Ad, Listfiyat).</param>
/// <param name="TargetProperty">Entity property adı (örn: ProductCode, Name, BaseSalesPrice).</param>
public sealed record ColumnMapping(string SourceColumn, string TargetProperty);

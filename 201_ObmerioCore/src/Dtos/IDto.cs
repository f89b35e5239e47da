namespace Obmerio.Core.Dtos;

/// <summary>
/// Marker interface for any DTO.
/// </summary>
public interface IDto
{
}

/// <summary>
/// Marker interface for any DTO with an identifier of type <typeparamref name="TKey"/>.
/// </summary>
/// <typeparam name="TKey">Primary key type.</typeparam>
public interface IDto<TKey>:IDto
{
    /// <summary>
    /// Primary identifier value.
    /// </summary>
    TKey Id { get; set; }
}

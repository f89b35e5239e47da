namespace Obmerio.Core.Dtos;

/// <summary>
/// Validatable DTO with a typed key.
/// </summary>
public abstract class ValidatableDto<TKey> : ValidatableDtoBase, IDto<TKey>
{
    public TKey Id { get; set; }
}

using Obmerio.Core.ViewModels;

namespace Obmerio.Core.Dtos;

/// <summary>
/// Bindable DTO with a typed key and no validation rules.
/// </summary>
public abstract class Dto<TKey> : BindableBase, IDto<TKey>
{
    public TKey Id { get; set; }
}

/*
 * Adds a typed Id key to the non-generic IDto contract.
 */
namespace Obmerio.Core.Dtos;

public interface IDto<TKey> : IDto
{
    TKey Id { get; set; }
}

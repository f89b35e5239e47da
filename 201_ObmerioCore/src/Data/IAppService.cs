using Obmerio.Core.Dtos;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Obmerio.Core.Data;

/// <summary>
/// Defines standard application service operations for DTO-based CRUD.
/// </summary>
/// <typeparam name="TCreateDto">DTO used for create operations and their service responses.</typeparam>
/// <typeparam name="TUpdateDto">DTO used for update operations and their service responses.</typeparam> 
/// <typeparam name="TListDto">DTO used for read/list operations and service responses.</typeparam>
/// <typeparam name="TKey">Primary key type.</typeparam>
public interface IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    : IListAppService<TListDto, TKey> ,IListBaseAppService
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
    /// <summary>
    /// GetByIdAsync and ReadByIdAsync share one signature; any difference between them is in the
    /// implementation.
    /// </summary>
    Task<ServiceResponse<TListDto>> GetByIdAsync(TKey id);
    Task<ServiceResponse<TListDto>> ReadByIdAsync(TKey id);
    /// <summary>
    /// autoSave defaults to true. Passing false leaves saving to a later call, which lets several
    /// operations be grouped.
    /// </summary>
    Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true);
    /// <summary>
    /// Each entry type is constrained to IDto with the same key type and a parameterless
    /// constructor.
    /// </summary>
    Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true);
    /// <summary>
    /// The id is passed separately from dto, so the two may differ and the implementation decides
    /// which wins.
    /// </summary>
    Task<ServiceResponse<TUpdateDto>> UpdateAsync(TKey id, TUpdateDto dto, bool autoSave = true);
    Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true);
    /// <summary>
    /// The bool payload carries the delete outcome; IsSuccess carries whether the call ran.
    /// </summary>
    Task<ServiceResponse<bool>> DeleteAsync(TKey id, bool autoSave = true);
    Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<TKey> ids, bool autoSave = true);

    /// <summary>
    /// The predicate is written against the list DTO, not the entity.
    /// </summary>
    Task<ServiceResponse<bool>> AnyAsync(Expression<System.Func<TListDto, bool>> predicate);
    /// <summary>
    /// A successful response may hold a null Data when nothing matches.
    /// </summary>
    Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<System.Func<TListDto, bool>> predicate);

}

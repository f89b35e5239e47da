using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts;

/// <summary>
/// Contact service over its create, update and list dtos.
/// </summary>
public interface IContactAppService : IContactAppService<CreateContactInput, UpdateContactInput, ContactDto, Guid>
{
}

/// <summary>
/// Open form of the contact service; IContactAppService closes it.
/// </summary>
public interface IContactAppService<TCreateDto, TUpdateDto, TListDto, TKey> : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
}

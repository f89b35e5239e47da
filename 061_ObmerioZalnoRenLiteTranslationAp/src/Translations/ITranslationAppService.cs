using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations;

/// <summary>
/// Translation service over its create, update and list dtos.
/// </summary>
public interface ITranslationAppService : ITranslationAppService<CreateTranslationInput, UpdateTranslationInput, TranslationDto, Guid>
{
}

/// <summary>
/// Open form of the translation service; ITranslationAppService closes it.
/// </summary>
public interface ITranslationAppService<TCreateDto, TUpdateDto, TListDto, TKey> : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
}

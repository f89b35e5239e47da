using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Translation.Domain.Repositories;

/// <summary>
/// Translation storage; it also answers the translation manager's load of every text.
/// </summary>
public interface ITranslationRepository :
    IRepository<TranslationEntity, Guid>,
    IListRepository<TranslationEntity, Guid>,
    ITranslationService
{
}

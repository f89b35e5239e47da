using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Translation.Domain.DataServices;

/// <summary>
/// Translations through the generic data service; adds nothing of its own.
/// </summary>
public interface ITranslationDataService : IDataService<TranslationEntity, Guid>, IListDataService<TranslationEntity, Guid>
{
}

using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Contact.Domain.Repositories;

/// <summary>
/// Contact storage; adds nothing to the generic repository contract.
/// </summary>
public interface IContactRepository :
    IRepository<ContactEntity, Guid>,
    IListRepository<ContactEntity, Guid>
{
}

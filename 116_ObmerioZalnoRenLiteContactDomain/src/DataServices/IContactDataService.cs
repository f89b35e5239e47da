/*
 * Contact access through the generic data and list services keyed by Guid; it adds no members.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Contact.Domain.DataServices;

public interface IContactDataService :
    IDataService<ContactEntity, Guid>,
    IListDataService<ContactEntity, Guid>
{
}

using System.Collections.Generic;

namespace Obmerio.Importing.Entities;

public partial interface IEntityTypeRegistry
{
}

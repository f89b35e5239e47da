/*
 * Supplies the definitions of the importable entities as a mutable list.
 */
using System.Collections.Generic;

namespace Obmerio.Importing.Entities;

public interface IImportableEntityDefinitionProvider
{
    List<ImportableEntityDefinition> GetImportableEntityDefinitions();
}

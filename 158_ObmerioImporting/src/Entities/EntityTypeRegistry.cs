/*
 * Builds the importable entity list once, in the constructor, and GetEntities returns that cached
 * list. Each definition's type name is resolved across all assemblies loaded in the current
 * AppDomain and must derive from Entity<>. Its translated table name becomes the label. Any
 * unresolved or non-entity type throws InvalidOperationException with a translated message, so
 * construction fails as a whole.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Importing.Abstractions;

namespace Obmerio.Importing.Entities;

public class EntityTypeRegistry : IEntityTypeRegistry
{
    private readonly ITranslationSource _l;
    private readonly IImportableEntityDefinitionProvider _definitionProvider;
    private readonly string _entityNamespace;
    private readonly IReadOnlyList<EntityTypeInfo> _entities;

    public EntityTypeRegistry(ITranslationSource translationSource, IImportableEntityDefinitionProvider definitionProvider, string entityNamespace = "")
    {
        _l = translationSource ?? throw new ArgumentNullException(nameof(translationSource));
        _definitionProvider = definitionProvider ?? throw new ArgumentNullException(nameof(definitionProvider));
        _entityNamespace = entityNamespace ?? string.Empty;
        _entities = DiscoverEntities();
    }

    public IReadOnlyList<EntityTypeInfo> GetEntities() => _entities;

    private IReadOnlyList<EntityTypeInfo> DiscoverEntities()
    {
        var assemblies = AppDomain.CurrentDomain.GetAssemblies();
        var definitions = _definitionProvider.GetImportableEntityDefinitions();
        var discovered = new List<EntityTypeInfo>();

        foreach (var definition in definitions)
        {
            // A bare name is prefixed with the namespace when one is configured. For example,
            // Customer with App.Domain becomes App.Domain.Customer. Names containing a dot are
            // used as given.
            var fullTypeName = !string.IsNullOrEmpty(_entityNamespace) && !definition.EntityTypeName.Contains('.')
                ? _entityNamespace + "." + definition.EntityTypeName
                : definition.EntityTypeName;

            // The first loaded assembly that resolves the name wins, in GetAssemblies order.
            var type = assemblies
                           .Select(assembly => assembly.GetType(fullTypeName))
                           .FirstOrDefault(t => t is not null)
                       ?? throw new InvalidOperationException(string.Format(_l["Importing_InvalidOperation_ImportableEntityTypeNotFound"], fullTypeName));

            if (!IsEntityType(type))
            {
                throw new InvalidOperationException(string.Format(_l["Importing_InvalidOperation_InvalidEntityType"], type.FullName));
            }

            var label = _l[definition.TableName];
            // The literal "Id" is passed for every entity, together with the definition's
            // alternate key properties.
            discovered.Add(new EntityTypeInfo(label, definition.EntityName, type, "Id", definition.AlternateKeyProperties));
        }

        // An ordinal sort gives a culture-independent order by Name.
        discovered.Sort((a, b) => StringComparer.Ordinal.Compare(a.Name, b.Name));
        IReadOnlyList<EntityTypeInfo> items = discovered.AsReadOnly();
        return items;
    }

    /// <summary>
    /// Walks the type and each of its base types, returning true when any generic one is built from
    /// Entity&lt;&gt;. This means indirect derivation through intermediate classes also counts.
    /// </summary>
    private static bool IsEntityType(Type type)
    {
        for (var current = type; current is not null; current = current.BaseType)
        {
            if (!current.IsGenericType)
            {
                continue;
            }

            var definition = current.GetGenericTypeDefinition();
            if (definition == typeof(Entity<>))
            {
                return true;
            }
        }

        return false;
    }
}

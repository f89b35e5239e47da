/*
 * Pairs an entity's internal name with the name shown to users.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

public sealed record DatabaseCopyEntityDefinitionDto(string EntityName, string DisplayName);

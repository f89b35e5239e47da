/*
 * Builds PostgreSQL INSERT text and Npgsql parameters for IEntity objects by reflecting over their
 * properties. ToColumnItems(Type) is the base step: it turns each mapped property into a
 * ColumnItem. The name, placeholder and parameter builders all work from such a list, which is
 * either passed in or rebuilt from a type. Placeholders are written as @ plus the column name, and
 * BuildParameters names each parameter after that same column name, which is how values bind to
 * the statement. ParametersToSqlString instead renders parameter values as one row of inline SQL
 * literals.
 */
using Npgsql;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Reflection;

namespace Obmerio.EntityFrameworkCore.PostgreSql.Raw
{
    public static class EntityExtensions
    {
        /// <summary>
        /// Passing a list already built by ToColumnItems skips the reflection pass. Joining a
        /// single string leaves it unchanged, so the result equals ToColumnNames(list).
        /// </summary>
        public static string ToColumnNames<TEntity>(this TEntity entity, List<ColumnItem>? columnItems = null) where TEntity : IEntity
        {
            columnItems ??= entity.ToColumnItems();
            return string.Join($"{","}", [ToColumnNames(columnItems)]);
        }

        public static string ToColumnNames(List<ColumnItem> columnItems)
        {
            // Each name is wrapped in double quotes so PostgreSQL keeps its case; columns Id and
            // FirstName give "Id","FirstName". An empty list gives an empty string.
            List<string> names = [.. columnItems.Select(s => "\"" + s.ColumnName + "\"")];
            return string.Join(",", names);
        }

        public static string ToColumnParameterNames<TEntity>(this TEntity entity, List<ColumnItem>? columnItems = null) where TEntity : IEntity
        {
            columnItems ??= entity.ToColumnItems();
            return string.Join($"{","}", [ToColumnParameterNames(columnItems)]);
        }

        public static string ToColumnParameterNames(List<ColumnItem> columnItems)
        {
            // Placeholders stay unquoted; the same columns give @Id,@FirstName.
            List<string> names = [.. columnItems.Select(s => "@" + s.ColumnName)];
            return string.Join(",", names);
        }

        /// <summary>
        /// Uses the runtime type, not TEntity, so properties declared on a derived class are
        /// included.
        /// </summary>
        public static List<ColumnItem> ToColumnItems<TEntity>(this TEntity entity) where TEntity : IEntity
        {
            Type type = entity.GetType();
            return entity.GetType().ToColumnItems();
        }

        /// <summary>
        /// Generates an INSERT statement for an entity.
        /// </summary>
        /// <typeparam name="TEntity">The type of entity.</typeparam>
        /// <param name="entity">The entity.</param>
        /// <returns>The INSERT SQL statement.</returns>
        public static string BuildInsertSql<TEntity>(TEntity entity, string schemaName, string tableName) where TEntity : IEntity
        {
            Type type = entity.GetType();
            return BuildInsertSql(type, schemaName, tableName);
        }

        public static string BuildInsertSql(Type type, string schemaName, string tableName)
        {
            List<ColumnItem> columnItems = type.ToColumnItems();

            return BuildInsertSql(columnItems, schemaName, tableName);
        }

        public static string BuildInsertSql(List<ColumnItem> columnItems, string schemaName, string tableName)
        {
            string columnNames = ToColumnNames(columnItems);
            string columnParameterNames = ToColumnParameterNames(columnItems);
            return BuildInsertSql(schemaName, tableName, columnNames, columnParameterNames);
        }

        public static string BuildInsertSql(string schemaName, string tableName, string columnNames,
            string columnParameterNames) =>
            $"INSERT INTO \"{schemaName}\".\"{tableName}\"({columnNames}) VALUES({columnParameterNames});";

        /// <summary>
        /// The same statement head, with no VALUES clause and no semicolon.
        /// </summary>
        public static string BuildInsertHeadSql(string schemaName, string tableName, string columnNames) =>
            $"INSERT INTO \"{schemaName}\".\"{tableName}\"({columnNames})";

        public static NpgsqlParameter[] BuildParameters<TEntity>(this TEntity entity) where TEntity : IEntity
        {
            Type type = entity.GetType();
            List<ColumnItem> columnItems = type.ToColumnItems();

            return BuildParameters(entity, type, columnItems);
        }

        /// <summary>
        /// Columns come from t rather than from the entity's runtime type, so the entity can be
        /// bound against another type's property set.
        /// </summary>
        public static NpgsqlParameter[] BuildParameters<TEntity>(this TEntity entity, Type t) where TEntity : IEntity
        {
            List<ColumnItem> columnItems = t.ToColumnItems();

            return BuildParameters(entity, t, columnItems);
        }

        public static NpgsqlParameter[] BuildParameters<TEntity>(this TEntity entity, Type t, List<ColumnItem> columnItems)
            where TEntity : IEntity
        {
            List<NpgsqlParameter> parameters = [];

            // Only readable properties of t are read. A property with no matching ColumnItem, such
            // as a NotMapped one or a nested entity, gets no parameter.
            List<PropertyInfo> sourceProperties = [.. t.GetProperties().Where(x => x.CanRead)];

            foreach (PropertyInfo sourceProp in sourceProperties)
            {
                object? value = sourceProp.GetValue(entity, null);
                // Matching is by property name, so a property renamed with [Column] still finds
                // its item.
                ColumnItem? target = columnItems
                    .FirstOrDefault(w => w.PropertyName == sourceProp.Name);

                if (target is not null)
                {
                    // A null value becomes DBNull.Value, and the parameter is named after the
                    // column without the @.
                    NpgsqlParameter parameter = new(target.ColumnName, value ?? DBNull.Value);

                    string? sourceType = sourceProp.PropertyType.Name;
                    parameter.IsNullable = false;

                    // Type names are compared as text: Nullable`1 is unwrapped to its argument, so
                    // int? is checked as Int32 and marked nullable. Reference types such as string
                    // keep IsNullable false even when their value is null.
                    if (sourceType == "Nullable`1")
                    {
                        sourceType = sourceProp.PropertyType.GenericTypeArguments[0].Name;
                        parameter.IsNullable = true;
                    }

                    // Byte arrays are set to DbType.Binary; other types keep whatever DbType the
                    // parameter takes from its value.
                    if (sourceType == "Byte[]")
                    {
                        parameter.DbType = DbType.Binary;
                    }

                    // MaxLength value, or 0 when the property has none.
                    parameter.Size = target.ColumnSize;
                    parameters.Add(parameter);
                }
            }

            NpgsqlParameter[] parametersArray = [.. parameters];
            return parametersArray;
        }

        public static List<ColumnItem> ToColumnItems(this Type type)
        {
            PropertyInfo[] properties = type.GetProperties();
            List<ColumnItem> names = [];
            foreach (PropertyInfo prop in properties)
            {
                object[] info = prop.GetCustomAttributes(false);
                bool isNotMapped = info
                    .Any(w => w is NotMappedAttribute);
                if (isNotMapped)
                {
                    continue;
                }

                bool isNestedEntity = prop.PropertyType.IsAssignableTo(typeof(IEntity));
                if (isNestedEntity)
                {
                    continue;
                }

                // Generic types with any IEntity type argument, such as a list of entities, are
                // skipped. Types like int? still count as columns. A non-generic type has no type
                // arguments and passes.
                bool? isNestedMultiEntity = prop.PropertyType.GenericTypeArguments?
                    .Any(w => w.IsAssignableTo(typeof(IEntity)));
                if (isNestedMultiEntity == true)
                {
                    continue;
                }

                string name = prop.Name;

                ColumnItem columnItem = new()
                {
                    PropertyName = name
                };

                // Column sets the name and MaxLength sets the size. A Column attribute with no
                // name leaves ColumnName null or empty, and the check below then falls back to the
                // property name.
                foreach (Attribute provider in info)
                {
                    if (provider is ColumnAttribute columnAttr)
                    {
                        columnItem.ColumnName = columnAttr.Name!;
                    }

                    if (provider is MaxLengthAttribute maxLengthAttr)
                    {
                        columnItem.ColumnSize = maxLengthAttr.Length;
                    }
                }

                if (string.IsNullOrEmpty(columnItem.ColumnName))
                    columnItem.ColumnName = name;

                names.Add(columnItem);
            }

            return names;
        }

        // Converts parameters to a row of SQL literals
        public static string ParametersToSqlString(NpgsqlParameter[] parameters)
        {
            // Values 5, "O'Neil" and DBNull give (5,'O''Neil',NULL), including the trailing comma.
            // Quoted types are wrapped in single quotes with inner quotes doubled, date types go
            // through ToISO8601String, decimals use invariant culture so the separator is a dot,
            // and other values use ToString.
            List<string> literals = [];
            foreach (NpgsqlParameter? p in parameters)
            {
                if (p.Value == null || p.Value == DBNull.Value)
                {
                    literals.Add("NULL");
                    continue;
                }

                if (NeedQuote(p))
                {
                    if (p.DbType == DbType.DateTime || p.DbType == DbType.DateTime2 ||
                        p.DbType == DbType.DateTimeOffset)
                        literals.Add("'" + ((DateTime)p.Value).ToISO8601String() + "'");
                    else
                        literals.Add("'" + p.Value.ToString()!.Replace("'", "''") + "'");
                }
                else
                {
                    if (p.DbType == DbType.Decimal)
                        literals.Add(((decimal)p.Value).ToString(CultureInfo.InvariantCulture));
                    else
                        literals.Add(p.Value.ToString() ?? string.Empty);
                }
            }

            return "(" + string.Join(",", literals) + "),";
        }

        /// <summary>
        /// True for text, date, time and Guid DbTypes. Numbers, booleans and Binary return false
        /// and are written unquoted.
        /// </summary>
        public static bool NeedQuote(NpgsqlParameter s)
        {
            return (s.DbType == DbType.String || s.DbType == DbType.StringFixedLength || (s.DbType == DbType.AnsiString) ||
                    s.DbType == DbType.AnsiStringFixedLength || s.DbType == DbType.Date || s.DbType == DbType.DateTime ||
                    s.DbType == DbType.DateTime2 || s.DbType == DbType.DateTimeOffset || s.DbType == DbType.Guid ||
                    s.DbType == DbType.Time);
        }
    }
}

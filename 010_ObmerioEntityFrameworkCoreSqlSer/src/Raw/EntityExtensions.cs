/*
 * Builds SQL Server INSERT text and SqlParameter arrays from entity types by reflection.
 * ToColumnItems(Type) is the base step: it turns the public properties into a column list, and the
 * name builders, the BuildInsertSql overloads and BuildParameters all consume that list. The
 * overloads narrow from entity to Type to column list to strings, so a caller that already holds a
 * column list can pass it and skip repeated reflection for each row. ParametersToSqlString goes
 * the other way and renders parameter values as a literal row of SQL text rather than binding
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;
using Microsoft.Data.SqlClient;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;

namespace Obmerio.EntityFrameworkCore.SqlServer.Raw;

public static class EntityExtensions
{
    public static string ToColumnNames<TEntity>(this TEntity entity, List<ColumnItem> columnItems = null)
        where TEntity : IEntity
    {
        if (columnItems == null) columnItems = entity.ToColumnItems();
        // The inner call already returns one joined string, so this outer Join gets a single
        // element and returns it unchanged.
        return string.Join(",", ToColumnNames(columnItems));
    }

    public static string ToColumnNames(this List<ColumnItem> columnItems)
    {
        // Brackets each name, e.g. columns Id and Name give "[Id],[Name]", so reserved words and
        // spaces stay valid as identifiers.
        var p = columnItems.Select(s => "[" + s.ColumnName + "]").ToList();
        return string.Join(",", p);
    }

    public static string ToColumnParameterNames<TEntity>(this TEntity entity, List<ColumnItem> columnItems = null)
        where TEntity : IEntity
    {
        if (columnItems == null) columnItems = entity.ToColumnItems();
        return string.Join(",", ToColumnParameterNames(columnItems));
    }

    public static string ToColumnParameterNames(List<ColumnItem> columnItems)
    {
        // Prefixes each column name with "@" to match the parameter names, e.g. "@Id,@Name".
        var p = columnItems.Select(s => "@" + s.ColumnName).ToList();
        return string.Join(",", p);
    }

    public static List<ColumnItem> ToColumnItems<TEntity>(this TEntity entity) where TEntity : IEntity
    {
        var t = entity.GetType();
        return t.ToColumnItems();
    }

    public static string BuildInsertSql<TEntity>(TEntity entity, string dbName, string schemaName, string tableName)
        where TEntity : IEntity
    {
        var t = entity.GetType();
        return BuildInsertSql(t, dbName, schemaName, tableName);
    }

    /// <summary>
    /// Uses the runtime type, so the generic overload above also covers derived entities passed as
    /// a base type.
    /// </summary>
    public static string BuildInsertSql(Type type, string dbName, string schemaName, string tableName)
    {
        var columnItems = type.ToColumnItems();
        return BuildInsertSql(columnItems, dbName, schemaName, tableName);
    }

    public static string BuildInsertSql(List<ColumnItem> columnItems, string dbName, string schemaName,
        string tableName)
    {
        var columnNames = ToColumnNames(columnItems);
        var columnParameterNames = ToColumnParameterNames(columnItems);
        return BuildInsertSql(dbName, schemaName, tableName, columnNames, columnParameterNames);
    }

    public static string BuildInsertSql(string dbName, string schemaName, string tableName, string columnNames,
        string columnParameterNames)
    {
        // The names are inserted exactly as given and are not bracketed, e.g. "INSERT INTO
        // Db.dbo.Users([Id],[Name]) VALUES(@Id,@Name);".
        var sql =
            $"INSERT INTO {dbName}.{schemaName}.{tableName}({columnNames}) VALUES({columnParameterNames});";
        return sql;
    }

    public static string BuildInsertHeadSql(string dbName, string schemaName, string tableName, string columnNames)
    {
        // The same statement as BuildInsertSql but stopping after the column list, with no VALUES
        // clause.
        var sql = $"INSERT INTO {dbName}.{schemaName}.{tableName}({columnNames})";
        return sql;
    }

    public static SqlParameter[] BuildParameters<TEntity>(this TEntity entity) where TEntity : IEntity
    {
        var t = entity.GetType();
        var columnItems = t.ToColumnItems();
        return entity.BuildParameters(t, columnItems);
    }

    public static SqlParameter[] BuildParameters<TEntity>(this TEntity entity, Type t) where TEntity : IEntity
    {
        var columnItems = t.ToColumnItems();
        return entity.BuildParameters(t, columnItems);
    }

    /// <summary>
    /// Yields one parameter per readable property of t that has a matching ColumnItem, in property
    /// order rather than list order, and silently drops properties that have no match.
    /// </summary>
    public static SqlParameter[] BuildParameters<TEntity>(this TEntity entity, Type t, List<ColumnItem> columnItems)
        where TEntity : IEntity
    {
        var parameters = new List<SqlParameter>();
        List<PropertyInfo> sourceProps = t.GetProperties().Where(x => x.CanRead).ToList();
        foreach (var sourceProp in sourceProps)
        {
            var value = sourceProp.GetValue(entity, null);
            var columItem = columnItems.FirstOrDefault(w => w.PropertyName == sourceProp.Name);
            if (columItem != null)
            {
                // The parameter is named by the bare column name with no "@", and a null value
                // becomes DBNull.Value.
                var parameter = new SqlParameter(columItem.ColumnName ?? "", value ?? DBNull.Value);
                // Byte arrays are set to Binary explicitly, so the type is fixed rather than left
                // to inference from the value.
                if (sourceProp.PropertyType.Name == "Byte[]")
                {
                    parameter.DbType = DbType.Binary;
                }

                // ColumnSize stays 0 when the property has no MaxLength attribute.
                parameter.Size = columItem.ColumnSize;
                parameters.Add(parameter);
            }
        }

        return parameters.ToArray();
    }

    /// <summary>
    /// Skips NotMapped properties, navigation properties whose type implements IEntity, and generic
    /// types with any IEntity type argument such as List&lt;Order&gt;, so only scalar columns
    /// remain.
    /// </summary>
    public static List<ColumnItem> ToColumnItems(this Type type)
    {
        var properties = type.GetProperties();
        var columnItems = new List<ColumnItem>();
        foreach (var property in properties)
        {
            var attributes = property.GetCustomAttributes(false);
            var notMapped = attributes.Any(w => w is NotMappedAttribute);
            if (notMapped) continue;
            var isEntity = property.PropertyType.IsAssignableTo(typeof(IEntity));

            if (isEntity) continue; //Eğer Entity se atlama

            var genericArguments = property.PropertyType.GenericTypeArguments;
            var isGenericEntity = genericArguments?.Any(w => w.IsAssignableTo(typeof(IEntity)));
            if (isGenericEntity == true) continue; //Eğer Entity List ise atlama

            var propName = property.Name;

            var columnItem = new ColumnItem()
            {
                PropertyName = propName
            };
            foreach (var a in attributes)
            {
                // A Column attribute without a name leaves ColumnName null, and the fallback below
                // then uses the property name.
                if (a is ColumnAttribute ca) columnItem.ColumnName = ca.Name;
                if (a is MaxLengthAttribute ma) columnItem.ColumnSize = ma.Length;
            }

            if (string.IsNullOrEmpty(columnItem.ColumnName)) columnItem.ColumnName = propName;
            columnItems.Add(columnItem);
        }

        return columnItems;
    }

    /// <summary>
    /// Renders one row such as "(1,'O''Brien',NULL)," with a trailing comma, so consecutive rows
    /// can be concatenated.
    /// </summary>
    public static string ParametersToSqlString(this SqlParameter[] parameters)
    {
        var values = new List<string>();

        foreach (var p in parameters)
        {
            // The null check runs first because SqlValue of a DBNull parameter is a null Sql*
            // value, which must become the NULL keyword.
            if (p.SqlValue is INullable nullable && nullable.IsNull)
            {
                values.Add("NULL");
                continue;
            }

            if (NeedQuote(p))
            {
                // This path casts Value, not SqlValue, to DateTime and formats it as ISO 8601
                // text.
                if (p.DbType == DbType.DateTime)
                    values.Add("'" + ((DateTime)p.Value).ToISO8601String() + "'");
                else
                    values.Add("'" + p.SqlValue.ToString().Replace("'", "''") + "'");
            }
            else
            {
                // SqlBoolean is written as 1 or 0 through ByteValue, because its ToString gives
                // True or False.
                if (p.SqlValue is SqlBoolean _bool)
                    values.Add(_bool.ByteValue.ToString());
                else
                    values.Add(p.SqlValue.ToString());
            }
        }

        var sql = "(" + string.Join(",", values) + "),";
        return sql;
    }

    /// <summary>
    /// Text, date and time, and Guid types are written as quoted literals, and every other type is
    /// written bare.
    /// </summary>
    public static bool NeedQuote(SqlParameter s)
    {
        return s.DbType == DbType.String || s.DbType == DbType.StringFixedLength || s.DbType == DbType.AnsiString ||
               s.DbType == DbType.AnsiStringFixedLength || s.DbType == DbType.Date || s.DbType == DbType.DateTime ||
               s.DbType == DbType.DateTime2 || s.DbType == DbType.DateTimeOffset || s.DbType == DbType.Guid ||
               s.DbType == DbType.Time;
    }

    public static bool IsDateOrTime(SqlParameter s)
    {
        return s.DbType == DbType.Date || s.DbType == DbType.DateTime || s.DbType == DbType.DateTime2 ||
               s.DbType == DbType.DateTimeOffset || s.DbType == DbType.Time;
    }
}

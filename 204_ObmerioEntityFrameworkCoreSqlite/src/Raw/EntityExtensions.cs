/*
 * Turns entity classes into the pieces of parameterised SQLite INSERT statements by reflection.
 * ToColumnItems(Type) is the single source of columns: it reads the public properties, drops
 * mapped-out and navigation properties, and records each column name and MaxLength size. The
 * column list, the "@name" placeholder list and the parameters from BuildParameters are all built
 * from that same ColumnItem list. Each parameter is named "@" plus the column name, so
 * placeholders and parameters line up by name. ParametersToSqlString instead renders parameters as
 * literal SQL values for one row tuple.
 */
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Data;
using System.Reflection;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System;
using Microsoft.Data.Sqlite;
using System.Data;
using System.Globalization;
using Obmerio.Core.Extensions;

namespace Obmerio.EntityFrameworkCore.Sqlite.Raw
{
    public static class EntityExtensions
    {
        /// <summary>
        /// 获取列名，如：A,B,C
        /// </summary>
        public static string ToColumnNames<TEntity>(this TEntity entity, List<ColumnItem> columnItems = null) where TEntity : IEntity
        {
            // When no list is passed, columns come from the entity's runtime type, so a derived
            // class contributes its extra properties; passing a list already built avoids
            // repeating the reflection.
            if (columnItems == null)
                columnItems = entity.ToColumnItems();
            var columnNames = ToColumnNames(columnItems);
            return string.Join(",", [columnNames]);
        }

        /// <summary>
        /// 获取列名，如：A,B,C
        /// </summary>
        public static string ToColumnNames(List<ColumnItem> columnItems)
        {
            // Each name is wrapped in double quotes, SQLite's identifier quoting, so keywords stay
            // usable as names; columns Id and Name give "Id","Name", and an empty list gives an
            // empty string.
            var names = columnItems.Select(s => $"\"{s.ColumnName}\"").ToList();
            string names_ = string.Join(",", names);
            return names_;
        }

        /// <summary>
        /// 获取列名参数，如：@A,@B,@C
        /// </summary>
        public static string ToColumnParameterNames<TEntity>(this TEntity entity, List<ColumnItem> columnItems = null) where TEntity : IEntity
        {
            if (columnItems == null)
                columnItems = entity.ToColumnItems();
            var columnParameterNames = ToColumnParameterNames(columnItems);
            return string.Join(",", [columnParameterNames]);
        }

        /// <summary>
        /// 获取列名参数，如：@A,@B,@C
        /// </summary>
        public static string ToColumnParameterNames(List<ColumnItem> columnItems)
        {
            // Placeholders use the bare column name, e.g. @Id,@Name; BuildParameters names its
            // parameters the same way, which is how the two are matched when the command runs.
            var columnParameterNames = columnItems.Select(s => $"@{s.ColumnName}").ToList();
            return string.Join(",", columnParameterNames);
        }

        /// <summary>
        /// 获取列名比列
        /// </summary>
        public static List<ColumnItem> ToColumnItems<TEntity>(this TEntity entity) where TEntity : IEntity
        {
            // entity.GetType() rather than typeof(TEntity) is used, so the columns are those of
            // the object actually passed; a null entity throws here.
            Type type = entity.GetType();
            return ToColumnItems(type);
        }


        /// <summary>
        /// 构建Insert语句
        /// </summary>
        public static string BuildInsertSql<TEntity>(TEntity entity, string tableName) where TEntity : IEntity
        {
            var type = entity.GetType();
            return BuildInsertSql(type, tableName);
        }

        /// <summary>
        /// 构建Insert语句
        /// </summary>
        public static string BuildInsertSql(Type type, string tableName)
        {
            List<ColumnItem> columnItems = ToColumnItems(type);
            return BuildInsertSql(columnItems, tableName);
        }

        /// <summary>
        /// 构建Insert语句
        /// </summary>
        public static string BuildInsertSql(this List<ColumnItem> columnItems, string tableName)
        {
            var columnNames = ToColumnNames(columnItems);
            var columnParameterNames = ToColumnParameterNames(columnItems);
            return BuildInsertSql(tableName, columnNames, columnParameterNames);
        }

        /// <summary>
        /// 构建Insert语句
        /// </summary>
        public static string BuildInsertSql(string tableName, string columnNames, string columnParameterNames)
        {
            // The table name is double-quoted like the columns, so table Users with columns Id and
            // Name gives INSERT INTO "Users"("Id","Name") VALUES(@Id,@Name);
            return $@"INSERT INTO ""{tableName}""({columnNames}) VALUES({columnParameterNames});";
        }


        /// <summary>
        /// 构建Insert语句头部分
        /// </summary>
        public static string BuildInsertHeadSql(string tableName, string columnNames)
        {
            // Only the head is produced, with no VALUES keyword and no semicolon, so the value
            // part has to be appended after it.
            return $@"INSERT INTO ""{tableName}""({columnNames})";
        }

        /// <summary>
        /// 构建SqliteParameter参数
        /// </summary>       
        public static SqliteParameter[] BuildParameters<TEntity>(this TEntity entity) where TEntity : IEntity
        {
            var type = entity.GetType();
            List<ColumnItem> columnItems = ToColumnItems(type);
            return BuildParameters(entity, type, columnItems);
        }



        /// <summary>
        /// 构建SqliteParameter参数
        /// </summary>       
        public static SqliteParameter[] BuildParameters<TEntity>(this TEntity entity, Type t) where TEntity : IEntity
        {
            var columnItems = ToColumnItems(t);
            return BuildParameters(entity, t, columnItems);
        }

        /// <summary>
        /// 构建SqliteParameter参数
        /// </summary>       
        public static SqliteParameter[] BuildParameters<TEntity>(this TEntity entity, Type t, List<ColumnItem> columnItems) where TEntity : IEntity
        {
            List<SqliteParameter> sqliteParameters = new List<SqliteParameter>();

            // Parameters follow the order of t's readable properties, not the order of
            // columnItems; a property with no matching ColumnItem (NotMapped or navigation) gets
            // no parameter, and neither does a write-only property that ToColumnItems listed.
            var sourceProps = t.GetProperties().Where(x => x.CanRead).ToList();
            foreach (var sourceProp in sourceProps)
            {
                var oValue = sourceProp.GetValue(entity, null);
                // Matching is by property name, so a ColumnAttribute rename changes only the
                // parameter name, not this lookup.
                var columnItem = columnItems.FirstOrDefault(w => w.PropertyName == sourceProp.Name);
                if (columnItem != null)
                {
                    // The value set here is a default; the type branches below may replace it, as
                    // DateTime and Guid values are turned into strings.
                    var parameter = new SqliteParameter("@" + columnItem.ColumnName, oValue ?? DBNull.Value);

                    var typeName = sourceProp.PropertyType.Name;
                    parameter.IsNullable = false;
                    // Nullable<T> is recognised by its generic type name and unwrapped, so int? is
                    // bound like int but marked nullable; all other types, string included, keep
                    // IsNullable false.
                    if (typeName == "Nullable`1")
                    {
                        typeName = sourceProp.PropertyType.GenericTypeArguments[0].Name;  // 获取泛型类型名称                  
                        parameter.IsNullable = true;
                    }

                    // 利用反射机制，判断属性类型来决定使用哪种数据类型
                    if (typeName == "Byte[]")
                    {
                        parameter.DbType = DbType.Binary;
                        parameter.SqliteType = SqliteType.Blob;
                    }
                    else if (typeName == "Boolean")
                    {
                        parameter.DbType = DbType.Boolean;
                        parameter.SqliteType = SqliteType.Integer;
                    }
                    else if (typeName == "DateTime")
                    {
                        parameter.DbType = DbType.String;
                        parameter.SqliteType = SqliteType.Text;
                        if (oValue == null)
                            parameter.Value = DBNull.Value;
                        else
                        {
                            // oValue here is a boxed DateTime, since a nullable with a value boxes
                            // as the plain struct, so the as-cast yields a value and .Value does
                            // not throw.
                            DateTime? dateTimeValue = oValue as DateTime?;
                            parameter.Value = dateTimeValue.Value.ToISO8601String();
                        }
                    }
                    else if (typeName == "Decimal")
                    {
                        parameter.DbType = DbType.Decimal;
                        parameter.SqliteType = SqliteType.Real;
                    }
                    else if (typeName == "Byte")
                    {
                        parameter.DbType = DbType.Byte;
                        parameter.SqliteType = SqliteType.Integer;
                    }
                    else if (typeName == "Int32")
                    {
                        parameter.DbType = DbType.Int32;
                        parameter.SqliteType = SqliteType.Integer;
                    }
                    else if (typeName == "Int64")
                    {
                        parameter.DbType = DbType.Int64;
                        parameter.SqliteType = SqliteType.Integer;
                    }
                    else if (typeName == "Guid")
                    {
                        // Upper-case text, as EF Core's SQLite provider stores and compares Guids.
                        parameter.DbType = DbType.String;
                        parameter.SqliteType = SqliteType.Text;
                        parameter.Value = oValue == null ? DBNull.Value : oValue.ToString()!.ToUpperInvariant();
                    }
                    else
                    {
                        // Every other type, including string and enums, is bound as text via
                        // ToString().
                        parameter.DbType = DbType.String;
                        parameter.SqliteType = SqliteType.Text;
                        if (oValue == null)
                            parameter.Value = DBNull.Value;
                        else
                        {
                            var strValue = oValue.ToString();
                            parameter.Value = strValue;
                        }
                    }


                    // This is 0 when the property has no MaxLength attribute; a size of 0 would cut text to
                    // nothing, so it is left unset then.
                    if (columnItem.ColumnSize > 0) parameter.Size = columnItem.ColumnSize;
                    sqliteParameters.Add(parameter);
                }
            }
            return sqliteParameters.ToArray();
        }

        /// ----------------------------------------------------------------
        /// <summary>
        /// 获取列名比列
        /// </summary>
        public static List<ColumnItem> ToColumnItems(this Type type)
        {
            // Type.GetProperties() without binding flags returns public instance and static
            // properties, inherited ones included; each becomes a column unless skipped below.
            var propertyInfos = type.GetProperties();
            List<ColumnItem> columnsNames = new List<ColumnItem>();
            foreach (var pro in propertyInfos)
            {
                var columnAttribute = pro.GetCustomAttributes(false);
                // Properties marked [NotMapped] never become columns.
                var ignore = columnAttribute.Any(w => w is NotMappedAttribute);
                if (ignore)
                {
                    continue;
                }

                // A property whose type is itself an entity is a navigation and is skipped.
                var assignable = pro.PropertyType.IsAssignableTo(typeof(IEntity));
                if (assignable)
                {
                    continue;
                }

                var genericTypeArguments = pro.PropertyType.GenericTypeArguments;
                // A generic property with an entity type argument, e.g. List<Order> where Order is
                // an IEntity, is skipped as a collection navigation; other generics such as int?
                // are kept.
                if (genericTypeArguments?.Any(w => w.IsAssignableTo(typeof(IEntity))) == true)
                {
                    continue;
                }

                var propertyName = pro.Name;// 属性名
                var columnItem = new ColumnItem { PropertyName = propertyName };
                foreach (var attr in columnAttribute)
                {
                    if (attr is ColumnAttribute col)
                    {
                        // [Column("user_name")] on UserName makes the column user_name, while
                        // PropertyName stays UserName for the lookup in BuildParameters.
                        columnItem.ColumnName = col.Name;// 列名
                    }
                    if (attr is MaxLengthAttribute maxLength)
                    {
                        columnItem.ColumnSize = maxLength.Length; // 获取列大小
                    }
                }
                // Falls back to the property name when there is no ColumnAttribute or its Name is
                // null, as with [Column(TypeName = "TEXT")].
                if (string.IsNullOrEmpty(columnItem.ColumnName))
                    columnItem.ColumnName = propertyName;

                columnsNames.Add(columnItem);
            }
            return columnsNames;
        }

        /// <summary>
        /// 参数转为sql字符串
        /// </summary>       
        public static string ParametersToSqlString(SqliteParameter[] parameters)
        {
            List<string> values = new List<string>();

            foreach (var item in parameters)
            {
                // Both a null Value and DBNull become the bare keyword NULL.
                if (item.Value == null || item.Value == DBNull.Value)
                {
                    values.Add("NULL");
                    continue;
                }

                // Parameters from BuildParameters carry DbType.String for DateTime and Guid, so
                // those arrive already formatted as strings and take the quote-escaping branch,
                // not the DateTime one.
                if (NeedQuote(item))
                {
                    // 字符串类型需要加单引号
                    if (item.DbType == System.Data.DbType.DateTime)
                    {
                        // 时间用英文格式，兼容SQLite
                        var dt = (item.Value is DateTime d) ? d : Convert.ToDateTime(item.Value, System.Globalization.CultureInfo.InvariantCulture);
                        // For example, 2024-01-02 03:04:05 is written as '2024-01-02 03:04:05' in
                        // ISO 8601 form.
                        values.Add($"'{dt.ToISO8601String()}'");
                    }
                    else
                    {
                        // 替换单引号为两个单引号以防止 SQL 注入
                        values.Add($"'{item.Value.ToString().Replace("'", "''")}'");
                    }
                }
                else
                {
                    // 数值
                    if (item.Value is bool boolVal)
                    {
                        // SQLite has no boolean type, so true and false are written as 1 and 0,
                        // matching the Integer binding that BuildParameters uses.
                        values.Add(boolVal ? "1" : "0");
                    }
                    else if (item.Value is decimal decVal)
                    {
                        // Invariant culture keeps the decimal separator a dot, so 1.5 never turns
                        // into 1,5 under a comma-decimal culture.
                        values.Add(decVal.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        values.Add(item.Value.ToString());
                    }
                }
            }

            // The result is one row tuple with a trailing comma, e.g. values null, O'Neil, true
            // and 1.5m give (NULL,'O''Neil',1,1.5), so rows can be concatenated; the comma after
            // the last row must be removed to complete the statement.
            return "(" + string.Join(",", values) + "),";
        }

        /// <summary>
        /// 判断该参数值需要加单引号
        /// </summary>
        public static bool NeedQuote(SqliteParameter s)
        {
            // 简单判断：字符串类型需要加单引号
            return s.DbType == System.Data.DbType.String
                || s.DbType == System.Data.DbType.StringFixedLength
                || s.DbType == System.Data.DbType.AnsiString
                || s.DbType == System.Data.DbType.AnsiStringFixedLength
                || s.DbType == System.Data.DbType.Date
                || s.DbType == System.Data.DbType.DateTime
                || s.DbType == System.Data.DbType.DateTime2
                || s.DbType == System.Data.DbType.DateTimeOffset
                || s.DbType == System.Data.DbType.Guid
                || s.DbType == System.Data.DbType.Time
                ;
        }
    }
}

/*
 * Holds the single Name column returned by the DB_NAME() query.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.SqlServer.Raw
{
    public class DbName
    {
        public string Name { get; set; }
    }
}

namespace Obmerio.EntityFrameworkCore.Generic;
/// <summary>
/// Identifica el motor de base de datos al que se conectará Entity Framework Core
/// dentro del proyecto.
/// </summary>
public enum DbTypes
{
    MsSql,
    PostgreSQL,
    Sqlite,
}

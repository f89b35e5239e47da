/*
 * Holds a single integer count that a raw SQL existence check is projected into.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.SqlServer
{
    internal sealed class CountResult
    {
        public int Count { get; set; }
    }
}

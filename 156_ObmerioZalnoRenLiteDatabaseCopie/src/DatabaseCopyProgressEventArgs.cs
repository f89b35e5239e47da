using System;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier
{
    public class DatabaseCopyProgressEventArgs : EventArgs
    {
        /// <summary>
        /// One progress report for a single table; counts are passed through unchanged.
        /// </summary>
        public DatabaseCopyProgressEventArgs(string entityName, int copiedCount, int totalCount)
        {
            EntityName = entityName;
            CopiedCount = copiedCount;
            TotalCount = totalCount;
        }

        public string EntityName { get; }
        public int CopiedCount { get; }
        public int TotalCount { get; }
    }
}

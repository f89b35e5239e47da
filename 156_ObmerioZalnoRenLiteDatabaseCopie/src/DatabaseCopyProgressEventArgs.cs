/*
 * Reports progress of copying one entity as rows copied so far against the total. The longer
 * constructor adds the target provider and connection string, the last batch size and a message.
 * With the short constructor these keep their defaults: TargetConnectionString and Message are
 * null, BatchCount is zero, and TargetProvider is SqlServer, the enum's first member.
 */
using System;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier
{
    public class DatabaseCopyProgressEventArgs : EventArgs
    {
        public DatabaseCopyProgressEventArgs(string entityName, int copiedCount, int totalCount)
        {
            EntityName = entityName;
            CopiedCount = copiedCount;
            TotalCount = totalCount;
        }

        /// <summary>
        /// A progress report that also names the target and the rows of the last batch.
        /// </summary>
        public DatabaseCopyProgressEventArgs(DatabaseProviderType targetProvider, string targetConnectionString,
            string entityName, int copiedCount, int totalCount, int batchCount, string message)
            : this(entityName, copiedCount, totalCount)
        {
            TargetProvider = targetProvider;
            TargetConnectionString = targetConnectionString;
            BatchCount = batchCount;
            Message = message;
        }

        public DatabaseProviderType TargetProvider { get; }
        public string? TargetConnectionString { get; }
        public int BatchCount { get; }
        public string? Message { get; }
        public string EntityName { get; }
        public int CopiedCount { get; }
        public int TotalCount { get; }
    }
}

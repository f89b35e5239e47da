/*
 * Declares how callers get system information, as a stable item or a full item, either
 * synchronously, asynchronously or as a JSON string.
 */
using System.Threading.Tasks;
using Obmerio.Core.Common;

namespace Obmerio.SystemInfo
{
    public interface ISystemInfoProvider
    {
        StableSystemInfoItem GetStableSystemInfo();
        SystemInfoItem GetSystemInfo();
        /// <summary>
        /// These overloads take an IAppInfo supplied by the caller when building the item.
        /// </summary>
        SystemInfoItem GetSystemInfo(IAppInfo appInfo);
        Task<StableSystemInfoItem> GetStableSystemInfoAsync();
        Task<string> GetStableSystemInfoAsJsonAsync();
        Task<SystemInfoItem> GetSystemInfoAsync();
        Task<SystemInfoItem> GetSystemInfoAsync(IAppInfo appInfo);
        Task<string> GetSystemInfoAsJsonAsync();
        Task<string> GetSystemInfoAsJsonAsync(IAppInfo appInfo);
    }
}

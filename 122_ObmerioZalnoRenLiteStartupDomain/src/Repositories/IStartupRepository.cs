using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.ZalnoRen.Lite.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Startup.Domain.Repositories
{
    /// <summary>
    /// 启动应用领域仓储契约
    /// </summary>
    public interface IStartupRepository
    {
        /// <summary>
        /// 数据目录是否尚未初始化
        /// </summary>
        /// <returns>是否需要 Setup</returns>
        Task<bool> IsSetupRequiredAsync();

        /// <summary>
        /// 创建 .mrp/.mri/.meta 和默认管理员
        /// </summary>
        Task InitializeAsync();

        /// <summary>
        /// 加载现有 .mrp 并执行数据库升级
        /// </summary>
        Task ExecuteAsync();

        /// <summary>
        /// 投放全部种子数据并报告进度
        /// </summary>
        Task ExecuteAsync(Action<StartupSeedProgress> progress);

        /// <summary>
        /// 只投放所选数据类型
        /// </summary>
        Task ExecuteAsync(IReadOnlyCollection<string> selectedDataTypes, Action<StartupSeedProgress> progress);

        /// <summary>
        /// 从所选业务类型的数据包投放所选数据类型
        /// </summary>
        Task ExecuteAsync(IReadOnlyCollection<string> selectedDataTypes, string businessType, Action<StartupSeedProgress> progress);

        /// <summary>
        /// 返回应该加载的 SeedData 类型名列表
        /// </summary>
        /// <returns>按加载顺序的类型名</returns>
        IReadOnlyList<string> GetSeedDataTypes();

        /// <summary>
        /// 获取配置的业务类型
        /// </summary>
        /// <returns>业务类型，如 "detailed"(详细版) 或 "quick"(快餐版)</returns>
        Task<string?> GetBusinessTypeAsync();

        /// <summary>
        /// 保存业务类型配置到数据库
        /// </summary>
        /// <param name="businessType">业务类型</param>
        /// <returns>是否保存成功</returns>
        Task<bool> SaveBusinessTypeAsync(string businessType);
    }
}

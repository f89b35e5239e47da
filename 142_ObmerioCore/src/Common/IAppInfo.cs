/*
 * Declares read-only application details (local and roaming folder paths, company, product and
 * edition names, namespaces, version and supported cultures) plus an awaitable SetSystemInfo;
 * HostManager stores one instance in its AppInfo property.
 */
using System.Threading.Tasks;

namespace Obmerio.Core.Common
{
	/// <summary>
	/// Uygulama bilgi ayarları
	/// </summary>
	public interface IAppInfo
	{
		string LocalPath { get; }

		string RoamingPath { get; }

		string LocalLogsPath { get; }

		string LocalDataPath { get; }

		string LocalUpdatesPath { get; }

		string CompanyName { get; }

		string CompanyNamespace { get; }

		string ProductName { get; }

		string EditionName { get; }

		string ProductNamespace { get; }

		string AppNamespace { get; }

		string FullName { get; }

		string Version { get; }

		string[] SupportedCultures { get; }

		string SystemInfo { get; }

		Task SetSystemInfo();
	}
}

/*
 * Describes one saved layout record: its names, owning user, layout string, and default, shared
 * and checked flags.
 */
namespace Obmerio.Core.Common
{
	public interface ILayoutItem
	{
		int Id { get; set; }
		string ElementLayout { get; set; }
		string ElementName { get; set; }
		bool IsChecked { get; set; }
		bool IsDefault { get; set; }
		bool IsShared { get; set; }
		string LayoutTitle { get; set; }
		string LayoutName { get; set; }
		string UserName { get; set; }
	}
}

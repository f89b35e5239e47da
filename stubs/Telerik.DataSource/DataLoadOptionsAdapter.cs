// Stand-in for Telerik.DataSource (not served here): the Telerik.DataSource.DataLoadOptionsAdapter
// namespace, which a list screen imports without using anything from it.
namespace Telerik.DataSource.DataLoadOptionsAdapter;

internal static class NamespaceMarker
{
}

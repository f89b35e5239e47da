/*
 * Lists message kinds; None comes first, so it is the default value.
 */
namespace Obmerio.Core.Common
{
	public enum MessageTypes
	{
        None,
        Error,
        Warning,
        Information,
        Success,
        Notification
	}
}

/*
 * Four ordered size steps, numbered explicitly from 0 to 3.
 */
namespace Obmerio.Core.Common
{
    public enum LayoutSize
    {
        Small = 0,
        Medium = 1,
        Large = 2,
        ExtraLarge = 3
    }
}

/*
 * Contract for passing a notification message together with its message type.
 */
using JetBrains.Annotations;
using Obmerio.Core.Common;

namespace Obmerio.Core.ViewModels
{
    [PublicAPI]
    public interface ICanNotify
    {
        void OnNotify(string message, MessageTypes type);
    }
}

/*
 * Declares a single notification hook that takes text and a message type.
 */
using Obmerio.Core.Common;

namespace Obmerio.Core.ViewModels
{
    public interface ICanNotify
    {
        void OnNotify(string message, MessageTypes type);
    }
}

/*
 * Supplies a speech-recognition authorization token string asynchronously, honoring a cancellation
 * token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Wpf.Services;

public interface IClippySpeechRecognitionAuthorizationTokenProvider
{
    ValueTask<string> GetAuthorizationTokenAsync(CancellationToken cancellationToken);
}

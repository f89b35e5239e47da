// Stand-in for WTelegramClient (not served here): the Telegram client. No Telegram server can be
// reached from this build, so every login and send fails with a WTException and User stays null.
namespace WTelegram;

public class WTException(string message) : Exception(message);

public class Client : IDisposable
{
    private const string Refusal = "No Telegram server can be reached from this build; Telegram login is refused.";

    /// <param name="config">Answers the client's setting names (api_id, api_hash, phone_number...).</param>
    public Client(Func<string, string> config)
    {
        ArgumentNullException.ThrowIfNull(config);
    }

    /// <summary>The signed-in user; never set, as no login succeeds.</summary>
    public TL.User? User { get; private set; }

    /// <summary>Raised for updates pushed by the server; none arrive.</summary>
    public event Func<TL.IObject, Task>? OnUpdates;

    /// <summary>Fails: there is no server to log in to.</summary>
    public Task<string> Login(string loginInfo) => Task.FromException<string>(new WTException(Refusal));

    /// <summary>Fails: there is no server to send to.</summary>
    public Task<TL.UpdatesBase> Messages_SendMessage(TL.InputPeer peer, string message, long random_id) =>
        Task.FromException<TL.UpdatesBase>(new WTException(Refusal));

    public void Dispose() => GC.SuppressFinalize(this);
}

// Stand-in for WTelegramClient (not served here): the Telegram (TL) objects the program reads and
// builds: peers, updates, messages and users, with their Telegram field names.
namespace TL;

public interface IObject { }

public abstract class InputPeer : IObject { }

public sealed class InputPeerChat(long chat_id) : InputPeer
{
    public long chat_id = chat_id;
}

public sealed class InputPeerUser(long user_id, long access_hash) : InputPeer
{
    public long user_id = user_id;
    public long access_hash = access_hash;
}

public sealed class InputPeerChannel(long channel_id, long access_hash) : InputPeer
{
    public long channel_id = channel_id;
    public long access_hash = access_hash;
}

public abstract class Peer : IObject { }
public sealed class PeerUser : Peer { public long user_id; }
public sealed class PeerChat : Peer { public long chat_id; }
public sealed class PeerChannel : Peer { public long channel_id; }

public sealed class User : IObject
{
    public long id;
    public string? first_name;
    public string? last_name;
}

public abstract class MessageBase : IObject { }

public sealed class Message : MessageBase
{
    public int id;
    public Peer? peer_id;
    public Peer? from_id;
    public string? message;
    public DateTime date;
}

public abstract class Update : IObject { }

public sealed class UpdateNewMessage : Update
{
    public MessageBase? message;
}

public abstract class UpdatesBase : IObject { }

/// <summary>A batch of updates with the users they mention.</summary>
public sealed class Updates : UpdatesBase
{
    public Update[] updates = [];
    public User[] users = [];
}

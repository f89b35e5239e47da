/*
 * Wraps a WTelegram user client that signs in with a phone number, sends text to a chat, user or
 * channel, and raises MessageReceived for incoming messages. ConnectAsync must run first: it
 * creates the client, subscribes HandleUpdates and drives the login loop through the code and
 * password callbacks. HandleUpdates refreshes a user map that HandleSingleUpdate reads to build
 * sender names. DisposeAsync unhooks and releases the client so a later connect starts fresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WTelegram;

namespace Obmerio.Communication.Telegram;

public sealed class TelegramClientApiService : IAsyncDisposable
{
	public event EventHandler<TelegramClientApiMessage> MessageReceived;

	private readonly TelegramClientApiOptions options;
	private WTelegram.Client client;

	/// <summary>
	/// Random id for each send, built from 8 cryptographic random bytes read as one Int64, so it
	/// may be negative.
	/// </summary>
	private static long NewRandomId()
	{
		Span<byte> b = stackalloc byte[8];
		System.Security.Cryptography.RandomNumberGenerator.Fill(b);
		return BitConverter.ToInt64(b);
	}
	/// <summary>
	/// Users from the latest Updates batch, keyed by id; replaced, not merged, each time a batch
	/// lists users.
	/// </summary>
	private Dictionary<long, TL.User> usersById = new();

	public TelegramClientApiService(TelegramClientApiOptions options)
	{
		this.options = options ?? throw new ArgumentNullException(nameof(options));
	}

	/// <summary>
	/// True only after sign-in has set client.User; a client that exists but has not signed in
	/// counts as not connected.
	/// </summary>
	public bool IsConnected => client != null && client.User != null;

	public async Task ConnectAsync(
		Func<string, Task<string>> codeProvider = null,
		Func<string, Task<string>> passwordProvider = null,
		CancellationToken cancellationToken = default)
	{
		if (options.ApiId <= 0)
			throw new ArgumentException("ApiId is required", nameof(options.ApiId));
		if (string.IsNullOrWhiteSpace(options.ApiHash))
			throw new ArgumentException("ApiHash is required", nameof(options.ApiHash));
		if (string.IsNullOrWhiteSpace(options.PhoneNumber))
			throw new ArgumentException("PhoneNumber is required", nameof(options.PhoneNumber));

		// Once a client exists, later calls return here, even if an earlier login did not finish.
		if (client != null)
			return;

		client = CreateClient();
		client.OnUpdates += HandleUpdates;


		// Without callbacks, a code or password prompt ends the connect with an
		// InvalidOperationException carrying the prompt text.
		codeProvider ??= prompt => Task.FromException<string>(new InvalidOperationException("Code provider is required: " + prompt));
		passwordProvider ??= prompt => Task.FromException<string>(new InvalidOperationException("Password provider is required: " + prompt));

		// Each pass calls Login with the phone number to learn the next needed input; a null
		// answer ends the loop, and any callback answer is passed to Login before the next pass.
		while (client.User == null)
		{
			var step = await client.Login(options.PhoneNumber).ConfigureAwait(false);
			if (step == null)
				break;

			// Any step text containing "code" goes to codeProvider, and this test runs first, so a
			// prompt naming both code and password is treated as a code prompt.
			if (step.Contains("verification code", StringComparison.OrdinalIgnoreCase) ||
				step.Contains("code", StringComparison.OrdinalIgnoreCase))
			{
				var code = await codeProvider(step).ConfigureAwait(false);
				await client.Login(code).ConfigureAwait(false);
				continue;
			}

			if (step.Contains("password", StringComparison.OrdinalIgnoreCase))
			{
				var pass = await passwordProvider(step).ConfigureAwait(false);
				await client.Login(pass).ConfigureAwait(false);
				continue;
			}

			throw new InvalidOperationException("Unexpected login step: " + step);
		}
	}

	private WTelegram.Client CreateClient()
	{
		if (!string.IsNullOrWhiteSpace(options.SessionPath))
		{
			// Looks through the public constructors for one taking the config callback and a
			// string session path, in either order; with no session path or no match, the
			// config-only constructor is used.
			var ctors = typeof(WTelegram.Client).GetConstructors();
			foreach (var ctor in ctors)
			{
				var ps = ctor.GetParameters();
				if (ps.Length == 2 && ps[0].ParameterType == typeof(Func<string, string>) && ps[1].ParameterType == typeof(string))
					return (WTelegram.Client)ctor.Invoke(new object[] { (Func<string, string>)Config, options.SessionPath });

				if (ps.Length == 2 && ps[0].ParameterType == typeof(string) && ps[1].ParameterType == typeof(Func<string, string>))
					return (WTelegram.Client)ctor.Invoke(new object[] { options.SessionPath, (Func<string, string>)Config });
			}
		}

		return new WTelegram.Client(Config);
	}

	public async Task<long> SendMessageToChatAsync(long chatId, string text, CancellationToken cancellationToken = default)
	{
		if (client == null)
			throw new InvalidOperationException("Client is not connected");
		if (string.IsNullOrWhiteSpace(text))
			throw new ArgumentException("Text is required", nameof(text));

		var peer = new TL.InputPeerChat(chatId);
		var result = await client.Messages_SendMessage(peer, text, NewRandomId()).ConfigureAwait(false);

		// best-effort extract of sent message id
		var updates = result as TL.Updates;
		// Returns the id of the first UpdateNewMessage when the reply is an Updates object; any
		// other reply shape gives 0.
		var newMsg = updates?.updates?.OfType<TL.UpdateNewMessage>().FirstOrDefault();
		if (newMsg?.message is TL.Message m)
			return m.id;

		return 0;
	}

	public async Task<long> SendMessageToUserAsync(long userId, long accessHash, string text, CancellationToken cancellationToken = default)
	{
		if (client == null)
			throw new InvalidOperationException("Client is not connected");
		if (string.IsNullOrWhiteSpace(text))
			throw new ArgumentException("Text is required", nameof(text));

		var peer = new TL.InputPeerUser(userId, accessHash);
		var result = await client.Messages_SendMessage(peer, text, NewRandomId()).ConfigureAwait(false);

		var updates = result as TL.Updates;
		var newMsg = updates?.updates?.OfType<TL.UpdateNewMessage>().FirstOrDefault();
		if (newMsg?.message is TL.Message m)
			return m.id;

		return 0;
	}

	public async Task<long> SendMessageToChannelAsync(long channelId, long accessHash, string text, CancellationToken cancellationToken = default)
	{
		if (client == null)
			throw new InvalidOperationException("Client is not connected");
		if (string.IsNullOrWhiteSpace(text))
			throw new ArgumentException("Text is required", nameof(text));

		var peer = new TL.InputPeerChannel(channelId, accessHash);
		var result = await client.Messages_SendMessage(peer, text, NewRandomId()).ConfigureAwait(false);

		var updates = result as TL.Updates;
		var newMsg = updates?.updates?.OfType<TL.UpdateNewMessage>().FirstOrDefault();
		if (newMsg?.message is TL.Message m)
			return m.id;

		return 0;
	}

	private Task HandleUpdates(TL.IObject updates)
	{
		if (updates is TL.Updates u)
		{
			// keep a quick map of users by id to resolve sender names
			if (u.users != null)
			{
				// GroupBy keeps the first user when an id repeats, so ToDictionary does not throw
				// on duplicates.
				usersById = u.users.OfType<TL.User>()
					.GroupBy(x => x.id)
					.ToDictionary(g => g.Key, g => g.First());
			}

			// must enumerate each Update inside Updates
			foreach (var up in u.updates ?? Array.Empty<TL.IObject>())
				HandleSingleUpdate(up);

			return Task.CompletedTask;
		}

		// single update case
		return HandleSingleUpdate(updates);
	}


	private Task HandleSingleUpdate(TL.IObject update)
	{
		if (update is TL.UpdateNewMessage unm && unm.message is TL.Message m)
		{
			var date = m.date.ToUniversalTime();

			// The user, basic group or channel id from the peer, or 0 for any other peer type.
			var chatId = m.peer_id switch
			{
				TL.PeerUser pu => pu.user_id,
				TL.PeerChat pc => pc.chat_id,
				TL.PeerChannel pch => pch.channel_id,
				_ => 0L
			};

			// A sender that is not a user gives null, and the lookup below then uses key 0.
			var fromUserId = m.from_id is TL.PeerUser pu2 ? (long?)pu2.user_id : null;

			usersById.TryGetValue(fromUserId ?? 0, out var sender);

			// Joins the non-blank name parts with a space, so "X" and "Y" give "X Y" and "X" with
			// a blank last name gives "X"; an unknown sender gives null.
			var senderDisplayName = sender == null
				? null
				: string.Join(" ",
					new[] { sender.first_name, sender.last_name }.Where(s => !string.IsNullOrWhiteSpace(s)));

			MessageReceived?.Invoke(this, new TelegramClientApiMessage
			{
				ChatId = chatId,
				MessageId = m.id,
				SenderUserId = fromUserId,
				SenderDisplayName = senderDisplayName,
				Text = m.message,
				DateUtc = date
			});
		}

		return Task.CompletedTask;
	}

	/// <summary>
	/// Answers the library's requests for api_id, api_hash and phone_number from options; any other
	/// key gets null.
	/// </summary>
	private string Config(string what) => what switch
	{
		"api_id" => options.ApiId.ToString(),
		"api_hash" => options.ApiHash,
		"phone_number" => options.PhoneNumber,
		_ => null
	};

	public async ValueTask DisposeAsync()
	{
		if (client == null)
			return;

		// Clearing client after disposing makes IsConnected false and lets ConnectAsync build a
		// new client.
		client.OnUpdates -= HandleUpdates;
		client.Dispose();
		client = null;

		await Task.CompletedTask;
	}
}

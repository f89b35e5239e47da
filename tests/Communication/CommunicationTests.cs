/*
 * Tests the e-mail, SMS, WhatsApp and Twilio senders against servers on the loopback address,
 * checking both what reaches the wire and how each reply becomes a result. The e-mail tests run a
 * LocalSmtpServer and build an Autofac host through StartHost. StartHost registers the
 * communication and e-mail modules, key-based translations and a DictionarySettings filled from
 * the test's dictionary, then hands the host to HostManager. The module-level tests resolve
 * senders, the send-log store and the channel manager from that host. The HTTP tests create each
 * sender directly with an HttpClient and options aimed at a LocalHttpServer, then read back the
 * recorded request's path, headers and body.
 */
using System.Text.Json;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obmerio.Communication;
using Obmerio.Communication.Abstractions;
using Obmerio.Communication.EMail;
using Obmerio.Communication.TopluSms;
using Obmerio.Communication.Twilio;
using Obmerio.Communication.WhatsApp;
using Obmerio.Core.Common;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Communication;

/// <summary>
/// HostManager.Initialize is static and each test calls it, so the class sits in the "HostManager"
/// collection, whose classes xUnit does not run in parallel with each other.
/// </summary>
[Collection("HostManager")]
public class CommunicationTests
{
    private static IHost StartHost(Dictionary<string, object?> settings)
    {
        var host = new HostBuilder()
            .UseServiceProviderFactory(new AutofacServiceProviderFactory())
            .ConfigureContainer<ContainerBuilder>(b =>
            {
                b.RegisterModule<ObmerioCommunicationModule>();
                b.RegisterModule<ObmerioCommunicationEMailModule>();
                b.RegisterInstance<ITranslationSource>(new KeyTranslations(" {0}"));
                b.RegisterInstance<IApplicationSettings>(new DictionarySettings(settings));
            })
            .Build();
        HostManager.Initialize(host);
        return host;
    }

    /// <summary>
    /// Aims the sender at the server's port, which the system picks and which is known only once
    /// the server is listening.
    /// </summary>
    private static SmtpEmailSenderOptions SmtpTo(LocalSmtpServer smtp) =>
        new() { Host = "127.0.0.1", Port = smtp.Port, FromAddress = "shop@example.com" };

    [Fact]
    public async Task EMailToTwoRecipientsReachesTheSmtpServer()
    {
        using var smtp = new LocalSmtpServer();
        using var host = StartHost(new());

        var result = await new SmtpEmailSender(SmtpTo(smtp))
            .SendAsync("ali@example.com", "veli@example.com", "Weekly report", "Sales are up", isBodyHtml: false);

        Assert.True(result.IsSuccess, result.Message);
        // Recipients are recorded from the RCPT TO lines in the order the client sent them, so the
        // expected list keeps the argument order.
        Assert.Equal(["ali@example.com", "veli@example.com"], smtp.Recipients);
        // The server completes Data on its own accept loop, so the test waits for it; WaitAsync
        // throws a TimeoutException after five seconds instead of hanging if no DATA command
        // arrives.
        var data = await smtp.Data.Task.WaitAsync(TimeSpan.FromSeconds(5));
        Assert.Contains("Subject: Weekly report", data);
        Assert.Contains("Sales are up", data);
    }

    [Fact]
    public async Task EMailWithAnEmptyRecipientIsRefusedBeforeConnecting()
    {
        using var smtp = new LocalSmtpServer();
        using var host = StartHost(new());

        // An empty first recipient and a null second one: the expected result is a failure with no
        // RCPT TO line recorded, so the server never saw a recipient.
        var result = await new SmtpEmailSender(SmtpTo(smtp)).SendAsync("", null!, "Subject", "Body");

        Assert.False(result.IsSuccess);
        Assert.Empty(smtp.Recipients);
    }

    [Fact]
    public async Task EMailChannelSenderFromTheModuleSendsAndLogs()
    {
        using var smtp = new LocalSmtpServer();
        // The module's channel sender takes its server from these settings keys, so the port goes
        // in as the int the server reports.
        using var host = StartHost(new() { ["SmtpHost"] = "127.0.0.1", ["SmtpPort"] = smtp.Port, ["SmtpFromAddress"] = "shop@example.com" });

        // Single throws if no sender, or more than one, reports the EMail channel.
        var sender = HostManager.GetRequiredService<IEnumerable<ICommunicationSender>>().Single(s => s.Channel == "EMail");
        var result = await sender.SendAsync("ali@example.com", "Your order is ready");

        Assert.True(result.IsSuccess, result.Message);
        Assert.Contains("Your order is ready", await smtp.Data.Task.WaitAsync(TimeSpan.FromSeconds(5)));
        // Assert.Single also proves that one send writes exactly one log entry for the channel,
        // and that entry records success and the recipient.
        var log = Assert.Single(await HostManager.GetRequiredService<ICommunicationSendLogStore>().GetByChannelAsync("EMail"));
        Assert.True(log.IsSuccess);
        Assert.Equal("ali@example.com", log.Recipient);
    }

    [Fact]
    public void ChannelsAndDefaultAreReadFromTheKeysTheSettingsScreensSave()
    {
        // Channels is static and would otherwise keep its value between tests, so it is emptied
        // before the host is built.
        CommunicationChannelManager.Channels = [];
        using var host = StartHost(new() { ["SmtpIsActive"] = true, ["TelegramIsActive"] = true, ["DefaultCommunicationChannel"] = "Telegram" });

        var manager = HostManager.GetRequiredService<ICommunicationChannelManager>();

        // SmtpIsActive is expected to show up as the channel named EMail, listed before Telegram.
        Assert.Equal(["EMail", "Telegram"], manager.GetSupportedChannels());
        Assert.Equal("Telegram", manager.DefaultChannel);
    }

    [Fact]
    public async Task SmsToTwoNumbersIsPostedInTheApiFormAndItsStatusRead()
    {
        // Code and order id come back as JSON numbers, as the API may send them.
        using var api = new LocalHttpServer(200, """{"response":{"status":{"code":200,"message":"OK"},"order":{"id":4567}}}""");
        using var http = new HttpClient();
        var options = new TopluSmsApiSenderOptions { Key = "k", Hash = "h", Sender = "SHOP", EndpointUrl = api.BaseUrl + "v1/send-sms/json" };

        // The blank middle number is expected to be dropped, leaving only the two real numbers in
        // the request.
        var result = await new TopluSmsApiSender(http, options, new KeyTranslations(" {0}")).SendAsync("Sale today", ["5551112233", " ", "5554445566"]);

        var request = api.Requests[0];
        Assert.Equal("/v1/send-sms/json", request.Path);
        using var json = JsonDocument.Parse(request.Body);
        var order = json.RootElement.GetProperty("request").GetProperty("order");
        Assert.Equal("k", json.RootElement.GetProperty("request").GetProperty("authentication").GetProperty("key").GetString());
        Assert.Equal("SHOP", order.GetProperty("sender").GetString());
        Assert.Equal("Sale today", order.GetProperty("message").GetProperty("text").GetString());
        // Numbers are read with GetString, so each must be sent as a JSON string, in input order.
        Assert.Equal(["5551112233", "5554445566"],
            order.GetProperty("message").GetProperty("receipents").GetProperty("number").EnumerateArray().Select(n => n.GetString()));
        Assert.True(result.IsSuccess);
        // Code 200 and order id 4567 came back as JSON numbers but are exposed as strings.
        Assert.Equal("200", result.StatusCode);
        Assert.Equal("4567", result.OrderId);
    }

    [Fact]
    public async Task SmsRefusedByTheProviderIsAFailureDespiteHttp200()
    {
        // Here the status code is a JSON string, the other form the parser must accept, and the
        // HTTP status is still 200.
        using var api = new LocalHttpServer(200, """{"response":{"status":{"code":"401","message":"Auth failed"}}}""");
        using var http = new HttpClient();
        var options = new TopluSmsApiSenderOptions { Key = "k", Hash = "bad", Sender = "SHOP", EndpointUrl = api.BaseUrl };

        var result = await new TopluSmsApiSender(http, options, new KeyTranslations(" {0}")).SendAsync("Hi", ["5551112233"]);

        // Success is decided by the provider's status code in the body, not by the HTTP status,
        // and both its code and message are carried into the result.
        Assert.False(result.IsSuccess);
        Assert.Equal("401", result.StatusCode);
        Assert.Equal("Auth failed", result.StatusMessage);
    }

    [Fact]
    public async Task WhatsAppMessageIsPostedAndItsIdParsed()
    {
        using var api = new LocalHttpServer(200, """{"messages":[{"id":"wamid.HBg1"}]}""");
        using var http = new HttpClient();
        // BaseUrl is the server root; the sender adds the version segment and the phone number id
        // itself, as the asserted path shows.
        var options = new WhatsAppBusinessSenderOptions { PhoneNumberId = "1093", AccessToken = "tok", BaseUrl = api.BaseUrl };

        // The recipient has surrounding spaces and a whatsapp: prefix, and both are expected to be
        // stripped before it is posted as the to field.
        var result = await new WhatsAppBusinessSender(http, options, new KeyTranslations(" {0}")).SendTextAsync("Hello", " whatsapp:+905551112233 ");

        var request = api.Requests[0];
        Assert.Equal("/v19.0/1093/messages", request.Path);
        Assert.Equal("Bearer tok", request.Headers["Authorization"]);
        using var json = JsonDocument.Parse(request.Body);
        Assert.Equal("+905551112233", json.RootElement.GetProperty("to").GetString());
        Assert.Equal("Hello", json.RootElement.GetProperty("text").GetProperty("body").GetString());
        Assert.True(result.IsSuccess);
        Assert.Equal("wamid.HBg1", result.MessageId);
    }

    [Fact]
    public async Task TwilioMessageIsPostedAndItsSidParsed()
    {
        using var api = new LocalHttpServer(201, """{"sid":"SM42","status":"queued"}""");
        using var http = new HttpClient();
        // The template's {0} is filled with AccountSid, which is why AC1 appears in the asserted
        // path.
        var options = new TwilioWhatsAppSenderOptions
        {
            AccountSid = "AC1", AuthToken = "tok", FromPhoneNumber = "+14155238886",
            EndpointUrlTemplate = api.BaseUrl + "2010-04-01/Accounts/{0}/Messages.json"
        };

        var result = await new TwilioWhatsAppSender(http, options, new KeyTranslations(" {0}")).SendAsync("Hello", "+905551112233");

        var request = api.Requests[0];
        Assert.Equal("/2010-04-01/Accounts/AC1/Messages.json", request.Path);
        // Basic authentication over AccountSid:AuthToken, here AC1:tok, base64-encoded.
        Assert.Equal("Basic " + Convert.ToBase64String("AC1:tok"u8.ToArray()), request.Headers["Authorization"]);
        // The body is form-encoded in From, To, Body order; both numbers gain a whatsapp: prefix,
        // and ':' and '+' are escaped as %3A and %2B.
        Assert.Equal("From=whatsapp%3A%2B14155238886&To=whatsapp%3A%2B905551112233&Body=Hello", request.Body);
        Assert.True(result.IsSuccess);
        // 201 counts as success and is reported as the string "201".
        Assert.Equal("201", result.StatusCode);
        Assert.Equal("SM42", result.Sid);
    }
}

/*
 * Wraps a SOAP post-box web service. Each public method builds an operation-specific body and
 * hands it to SendSoapAsync, which wraps it in a SOAP envelope, posts it to the configured URL and
 * returns the parsed reply. Fields are then pulled from the reply by local name. LoginAsync must
 * run first: the session identifier it returns is passed to every other call, and LogoutAsync ends
 * it. HTTP errors and SOAP faults throw InvalidOperationException, while service-level failures
 * come back through ResultCode on result objects that all derive from ELogoResult.
 */
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Settings;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Repositories;

/// <summary>
/// Holds no per-call state beyond the options, so one instance can serve many calls as long as each
/// call supplies its own session identifier.
/// </summary>
internal sealed class ELogoPostBoxClient
{
    private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
    private const string TempuriNamespace = "http://tempuri.org/";
    private const string DataContractNamespace = "http://schemas.datacontract.org/2004/07/eFaturaWebService";
    private const string ArrayNamespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
    /// <summary>
    /// One HttpClient is shared by every instance of this class, so connections are reused across
    /// calls; it is never disposed.
    /// </summary>
    private static readonly HttpClient HttpClient = new();
    /// <summary>
    /// Supplies the credentials, source, version and service URL read by LoginAsync and
    /// SendSoapAsync.
    /// </summary>
    private readonly EInvoiceOptionsModel options;

    public ELogoPostBoxClient(EInvoiceOptionsModel options)
    {
        this.options = options ?? throw new ArgumentNullException(nameof(options));
    }

    /// <summary>
    /// The wrapper elements sit in the tempuri namespace, while the credential fields built by
    /// Element sit in the data-contract namespace. A non-numeric source setting is sent as 0.
    /// Success requires a LoginResult whose text is "true" in any letter case, and then a non-blank
    /// sessionID found anywhere in the reply.
    /// </summary>
    public async Task<string> LoginAsync()
    {
        var body = new XElement(
            XName.Get("Login", TempuriNamespace),
            new XElement(XName.Get("login", TempuriNamespace),
                Element("appStr", options.EInvoice_ELogoAppName),
                Element("passWord", options.EInvoice_ELogoPassword),
                Element("source", ParseSource(options.EInvoice_ELogoSource)),
                Element("userName", options.EInvoice_ELogoUserName),
                Element("version", options.EInvoice_ELogoAppVersion)));

        var response = await SendSoapAsync("Login", body);
        EnsureResult(response, "LoginResult", expectedBoolean: true);
        var sessionId = Value(response, "sessionID");

        if (string.IsNullOrWhiteSpace(sessionId))
        {
            throw new InvalidOperationException("eLogo session bilgisi alınamadı.");
        }

        return sessionId;
    }

    public async Task LogoutAsync(string sessionId)
    {
        // A blank session is a silent no-op, so this can run in cleanup paths even when login
        // never produced a session.
        if (string.IsNullOrWhiteSpace(sessionId))
        {
            return;
        }

        var body = new XElement(
            XName.Get("Logout", TempuriNamespace),
            new XElement(XName.Get("sessionID", TempuriNamespace), sessionId));

        // The reply body is not inspected, so only HTTP failures or SOAP faults surface from a
        // logout.
        await SendSoapAsync("Logout", body);
    }

    public async Task<ELogoSendDocumentResult> SendDocumentAsync(
        string sessionId,
        string[] paramList,
        string fileName,
        byte[] zipData)
    {
        // The archive bytes travel base64-encoded inside binaryData/Value, with contentType naming
        // that encoding.
        var documentBody = new XElement(
            XName.Get("binaryData", DataContractNamespace),
            new XElement(XName.Get("Value", DataContractNamespace), Convert.ToBase64String(zipData)),
            new XElement(XName.Get("contentType", DataContractNamespace), "base64"));

        var body = new XElement(
            XName.Get("SendDocument", TempuriNamespace),
            new XElement(XName.Get("sessionID", TempuriNamespace), sessionId),
            ParamList(paramList),
            new XElement(XName.Get("document", TempuriNamespace),
                documentBody,
                Element("currentDate", DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)),
                Element("fileName", fileName),
                Element("hash", ComputeMd5(zipData))));

        var response = await SendSoapAsync("SendDocument", body);
        // RefId is read from the first refId element anywhere in the reply and becomes 0 when it
        // is absent or non-numeric.
        var result = ReadResult(response, "SendDocumentResult");

        return new ELogoSendDocumentResult
        {
            ResultCode = result.ResultCode,
            ResultMessage = result.ResultMessage,
            RawXml = result.RawXml,
            RefId = ParseInt(Value(response, "refId"))
        };
    }

    /// <summary>
    /// If the reply has no statusInfo, every field read from it stays null and Status and Code stay
    /// 0.
    /// </summary>
    public async Task<ELogoDocumentStatusResult> GetDocumentStatusAsync(string sessionId, string uuid, string[] paramList)
    {
        var body = new XElement(
            XName.Get("GetDocumentStatus", TempuriNamespace),
            new XElement(XName.Get("sessionID", TempuriNamespace), sessionId),
            new XElement(XName.Get("uuid", TempuriNamespace), uuid),
            ParamList(paramList));

        var response = await SendSoapAsync("GetDocumentStatus", body);
        var result = ReadResult(response, "GetDocumentStatusResult");
        var statusInfo = Find(response, "statusInfo");
        // statusDetail is searched only inside statusInfo, while outputList is searched across the
        // whole reply.
        var statusDetail = Find(statusInfo, "statusDetail");
        var outputList = Find(response, "outputList");
        // Both lists are merged in order into one case-insensitive key=value map. Because later
        // keys overwrite earlier ones, an outputList entry replaces a statusDetail entry with the
        // same key.
        var details = ParseNameValuePairs(ReadStringValues(statusDetail).Concat(ReadStringValues(outputList)));

        return new ELogoDocumentStatusResult
        {
            ResultCode = result.ResultCode,
            ResultMessage = result.ResultMessage,
            Status = ParseInt(Value(statusInfo, "status")),
            Code = ParseInt(Value(statusInfo, "code")),
            Description = Value(statusInfo, "description"),
            EnvelopeId = Value(statusInfo, "envelopeId"),
            ElementId = Value(statusInfo, "ElementId") ?? GetNameValue(details, "elementId"),
            ResponseCode = Value(statusInfo, "RespCode"),
            ResponseDescription = Value(statusInfo, "RespDescription"),
            DocumentStatus = GetNameValue(details, "documentStatus"),
            StatusDescription = GetNameValue(details, "statusDescription"),
            RawXml = response.ToString(SaveOptions.DisableFormatting)
        };
    }

    public async Task<ELogoDocumentDataResult> GetDocumentDataAsync(string sessionId, string uuid, string[] paramList)
    {
        var body = new XElement(
            XName.Get("GetDocumentData", TempuriNamespace),
            new XElement(XName.Get("sessionID", TempuriNamespace), sessionId),
            new XElement(XName.Get("uuid", TempuriNamespace), uuid),
            ParamList(paramList));

        var response = await SendSoapAsync("GetDocumentData", body);
        var result = ReadResult(response, "GetDocumentDataResult");
        var document = Find(response, "document");
        var binaryData = Find(document, "binaryData");
        // The base64 text comes from binaryData's Value child, or from the whole text of
        // binaryData when that child is missing.
        var base64 = Value(binaryData, "Value") ?? binaryData?.Value;

        return new ELogoDocumentDataResult
        {
            ResultCode = result.ResultCode,
            ResultMessage = result.ResultMessage,
            FileName = Value(document, "fileName"),
            Hash = Value(document, "hash"),
            Data = string.IsNullOrWhiteSpace(base64) ? Array.Empty<byte>() : Convert.FromBase64String(base64),
            RawXml = response.ToString(SaveOptions.DisableFormatting)
        };
    }

    /// <summary>
    /// No uuid is sent, so the reply determines which document comes back.
    /// </summary>
    public async Task<ELogoGetDocumentResult> GetDocumentAsync(string sessionId, string[] paramList)
    {
        var body = new XElement(
            XName.Get("GetDocument", TempuriNamespace),
            new XElement(XName.Get("sessionID", TempuriNamespace), sessionId),
            ParamList(paramList));

        var response = await SendSoapAsync("GetDocument", body);
        var result = ReadResult(response, "GetDocumentResult");
        // Any code other than 1 returns early with only the base fields, leaving FileName, aliases
        // and Data null.
        if (result.ResultCode != 1)
        {
            return new ELogoGetDocumentResult
            {
                ResultCode = result.ResultCode,
                ResultMessage = result.ResultMessage,
                RawXml = response.ToString(SaveOptions.DisableFormatting)
            };
        }

        var document = Find(response, "document");
        var binaryData = Find(document, "binaryData");
        var base64 = Value(binaryData, "Value") ?? binaryData?.Value;

        return new ELogoGetDocumentResult
        {
            ResultCode = result.ResultCode,
            ResultMessage = result.ResultMessage,
            FileName = Value(document, "fileName"),
            EnvelopeId = Value(document, "envelopeId"),
            SenderAlias = Value(document, "gbLabel"),
            ReceiverAlias = Value(document, "pkLabel"),
            Data = string.IsNullOrWhiteSpace(base64) ? Array.Empty<byte>() : Convert.FromBase64String(base64),
            RawXml = response.ToString(SaveOptions.DisableFormatting)
        };
    }

    /// <summary>
    /// Unlike the status and data calls, this body places paramList before uuid, and the elements
    /// are serialized in exactly that order.
    /// </summary>
    public async Task<ELogoResult> GetDocumentDoneAsync(string sessionId, string uuid, string[] paramList)
    {
        var body = new XElement(
            XName.Get("GetDocumentDone", TempuriNamespace),
            new XElement(XName.Get("sessionID", TempuriNamespace), sessionId),
            ParamList(paramList),
            new XElement(XName.Get("uuid", TempuriNamespace), uuid));

        var response = await SendSoapAsync("GetDocumentDone", body);
        return ReadResult(response, "GetDocumentDoneResult");
    }

    /// <summary>
    /// The first attempt uses "CheckGibUser". Any exception, whether HTTP, fault or parse, triggers
    /// one retry under "CheckGIBUser", which changes both the body element and the SOAPAction. An
    /// exception from the retry propagates to the caller.
    /// </summary>
    public async Task<EInvoiceGibUserCheckResult> CheckGibUserAsync(
        string sessionId,
        string vknTckn)
    {
        try
        {
            return await CheckGibUserAsync(sessionId, vknTckn, "CheckGibUser");
        }
        catch (Exception)
        {
            return await CheckGibUserAsync(sessionId, vknTckn, "CheckGIBUser");
        }
    }

    private async Task<EInvoiceGibUserCheckResult> CheckGibUserAsync(
        string sessionId,
        string vknTckn,
        string methodName)
    {
        // The session goes out as a token element, with an empty paramList and a one-item string
        // array holding the number.
        var body = new XElement(
            XName.Get(methodName, TempuriNamespace),
            new XElement(XName.Get("token", TempuriNamespace), sessionId),
            ParamList(Array.Empty<string>()),
            new XElement(
                XName.Get("vknTcknList", TempuriNamespace),
                new XElement(XName.Get("string", ArrayNamespace), vknTckn)));

        var response = await SendSoapAsync(methodName, body);
        var result = ReadResult(response, $"{methodName}Result");
        var userInfo = Value(response, "userInfo");
        var userList = Find(response, "userList");
        // The user counts as present if userInfo has non-blank text, or if userList has any child
        // element or text.
        var hasUserData =
            !string.IsNullOrWhiteSpace(userInfo) ||
            userList?.Elements().Any() == true ||
            !string.IsNullOrWhiteSpace(userList?.Value);

        return new EInvoiceGibUserCheckResult
        {
            ResultCode = result.ResultCode,
            ResultMessage = result.ResultMessage,
            RawXml = result.RawXml,
            Status = result.ResultCode == 1
                ? hasUserData
                    ? EInvoiceGibUserCheckStatus.Active
                    : EInvoiceGibUserCheckStatus.NotRegistered
                : EInvoiceGibUserCheckStatus.Error
        };
    }

    private async Task<XDocument> SendSoapAsync(string methodName, XElement body)
    {
        // The xmlns attributes make the serialized envelope use short prefixes for all four
        // namespaces; the Header is always sent empty.
        var envelope = new XDocument(
            new XElement(
                XName.Get("Envelope", SoapNamespace),
                new XAttribute(XNamespace.Xmlns + "soapenv", SoapNamespace),
                new XAttribute(XNamespace.Xmlns + "tem", TempuriNamespace),
                new XAttribute(XNamespace.Xmlns + "efat", DataContractNamespace),
                new XAttribute(XNamespace.Xmlns + "arr", ArrayNamespace),
                new XElement(XName.Get("Header", SoapNamespace)),
                new XElement(XName.Get("Body", SoapNamespace), body)));

        using var request = new HttpRequestMessage(HttpMethod.Post, options.EInvoice_ELogoServiceUrl);
        // The value is wrapped in literal quotes and built from the tempuri namespace, the service
        // contract name and the method; TryAddWithoutValidation lets the quoted value through
        // unchanged.
        request.Headers.TryAddWithoutValidation("SOAPAction", $"\"{TempuriNamespace}IPostBoxService/{methodName}\"");
        request.Content = new StringContent(envelope.ToString(SaveOptions.DisableFormatting), Encoding.UTF8, "text/xml");

        // The body is read before the status check so that an HTTP error message can include what
        // the server returned.
        using var response = await HttpClient.SendAsync(request);
        var content = await response.Content.ReadAsStringAsync();
        if (!response.IsSuccessStatusCode)
        {
            throw new InvalidOperationException($"eLogo servis çağrısı başarısız. HTTP {(int)response.StatusCode}: {content}");
        }

        // A body that is not well-formed XML makes Parse throw XmlException.
        var parsed = XDocument.Parse(content);
        // A Fault is detected at any depth and reported by its faultstring, or by its entire text
        // when no faultstring exists.
        var fault = Find(parsed, "Fault");
        if (fault != null)
        {
            throw new InvalidOperationException(Value(fault, "faultstring") ?? fault.Value);
        }

        return parsed;
    }

    /// <summary>
    /// Null, empty and whitespace entries are dropped. An empty input still produces an empty
    /// paramList element.
    /// </summary>
    private static XElement ParamList(IEnumerable<string> paramList)
    {
        return new XElement(
            XName.Get("paramList", TempuriNamespace),
            paramList
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => new XElement(XName.Get("string", ArrayNamespace), x)));
    }

    /// <summary>
    /// A null value becomes an empty element rather than an omitted one, so the service always
    /// receives every field.
    /// </summary>
    private static XElement Element(string name, object value)
    {
        return new XElement(XName.Get(name, DataContractNamespace), value ?? string.Empty);
    }

    /// <summary>
    /// When the named result element is missing, ResultCode becomes 0 and ResultMessage null. The
    /// message is the first of resultMsg, successMsg and faultstring found inside that element.
    /// </summary>
    private static ELogoResult ReadResult(XDocument response, string resultName)
    {
        var result = Find(response, resultName);
        return new ELogoResult
        {
            ResultCode = ParseInt(Value(result, "resultCode")),
            ResultMessage = Value(result, "resultMsg") ?? Value(result, "successMsg") ?? Value(result, "faultstring"),
            RawXml = response.ToString(SaveOptions.DisableFormatting)
        };
    }

    /// <summary>
    /// When expectedBoolean is false, nothing is checked. Otherwise, any value other than
    /// case-insensitive "true", including a missing element, throws.
    /// </summary>
    private static void EnsureResult(XDocument response, string resultName, bool expectedBoolean)
    {
        var value = Value(response, resultName);
        if (expectedBoolean && !string.Equals(value, "true", StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidOperationException(Value(response, "faultstring") ?? "eLogo işlemi başarısız.");
        }
    }

    /// <summary>
    /// Matching ignores namespace and letter case and returns the first hit in document order at
    /// any depth, so an earlier same-named element elsewhere in the tree wins. A null container
    /// returns null.
    /// </summary>
    private static XElement Find(XContainer container, string localName)
    {
        return container?
            .Descendants()
            .FirstOrDefault(x => x.Name.LocalName.Equals(localName, StringComparison.OrdinalIgnoreCase));
    }

    private static string Value(XContainer container, string localName)
    {
        return Find(container, localName)?.Value;
    }

    /// <summary>
    /// With invariant culture, "12" gives 12 and " 7 " gives 7 because surrounding whitespace is
    /// allowed, while "1.5", null or an overflowing number give 0.
    /// </summary>
    private static int ParseInt(string value)
    {
        return int.TryParse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var result)
            ? result
            : 0;
    }

    /// <summary>
    /// Uses the same rules as ParseInt, so a missing or non-numeric source setting is sent as 0.
    /// </summary>
    private static int ParseSource(string value)
    {
        return int.TryParse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var result)
            ? result
            : 0;
    }

    /// <summary>
    /// Collects the non-blank text of every element named string at any depth and materializes it
    /// once; a null container yields an empty array.
    /// </summary>
    private static IEnumerable<string> ReadStringValues(XContainer container)
    {
        return container?
            .Descendants()
            .Where(x => x.Name.LocalName.Equals("string", StringComparison.OrdinalIgnoreCase))
            .Select(x => x.Value)
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .ToArray()
            ?? Array.Empty<string>();
    }

    /// <summary>
    /// Splits only at the first '='. "documentStatus=Accepted" stores documentStatus → Accepted,
    /// and "a=b=c" stores a → "b=c". "abc" (no '=') and "=x" (index 0) are skipped, as is " =x",
    /// whose trimmed key is blank. Keys are case-insensitive, and the last duplicate wins.
    /// </summary>
    private static Dictionary<string, string> ParseNameValuePairs(IEnumerable<string> values)
    {
        var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var item in values ?? Array.Empty<string>())
        {
            var index = item.IndexOf('=');
            if (index <= 0)
            {
                continue;
            }

            var key = item.Substring(0, index).Trim();
            if (string.IsNullOrWhiteSpace(key))
            {
                continue;
            }

            result[key] = item.Substring(index + 1).Trim();
        }

        return result;
    }

    /// <summary>
    /// Returns null both for a null map and for a missing key.
    /// </summary>
    private static string GetNameValue(IReadOnlyDictionary<string, string> values, string key)
    {
        return values != null && values.TryGetValue(key, out var value) ? value : null;
    }

    /// <summary>
    /// Yields 32 lowercase hex characters for any input, including an empty array.
    /// </summary>
    private static string ComputeMd5(byte[] data)
    {
        return Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant();
    }
}

/// <summary>
/// ResultCode defaults to 0 when the reply lacks it; GetDocumentAsync and CheckGibUser treat 1 as
/// success. RawXml holds the whole reply without formatting.
/// </summary>
internal class ELogoResult
{
    public int ResultCode { get; set; }
    public string ResultMessage { get; set; }
    public string RawXml { get; set; }
}

internal sealed class ELogoSendDocumentResult : ELogoResult
{
    /// <summary>
    /// RefId is 0 when the reply carries no numeric refId.
    /// </summary>
    public int RefId { get; set; }
}

internal sealed class ELogoDocumentStatusResult : ELogoResult
{
    /// <summary>
    /// Status and Code are 0 when statusInfo or those fields are absent; the string fields stay
    /// null.
    /// </summary>
    public int Status { get; set; }
    public int Code { get; set; }
    public string Description { get; set; }
    public string EnvelopeId { get; set; }
    public string ElementId { get; set; }
    public string ResponseCode { get; set; }
    public string ResponseDescription { get; set; }
    public string DocumentStatus { get; set; }
    public string StatusDescription { get; set; }
}

internal sealed class ELogoDocumentDataResult : ELogoResult
{
    public string FileName { get; set; }
    public string Hash { get; set; }
    /// <summary>
    /// Data is empty rather than null when the reply carried no payload.
    /// </summary>
    public byte[] Data { get; set; }
}

internal sealed class ELogoGetDocumentResult : ELogoResult
{
    public string FileName { get; set; }
    public string EnvelopeId { get; set; }
    public string SenderAlias { get; set; }
    public string ReceiverAlias { get; set; }
    /// <summary>
    /// Data is null when GetDocumentAsync returned early on a result code other than 1.
    /// </summary>
    public byte[] Data { get; set; }
}

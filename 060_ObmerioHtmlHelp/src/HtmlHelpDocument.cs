using System.Data;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using SharpSevenZip;

namespace Obmerio.HtmlHelp;

/// <summary>
/// A compiled HTML Help file (.chm) opened for the help viewers. The container is read through SharpSevenZip
/// (7-Zip's CHM reader; the package ships 7z.dll for Windows only). The table of contents and the keyword index are
/// read from the sitemap files (.hhc, .hhk) the file holds; the default topic, title and code page from #SYSTEM.
/// </summary>
public sealed class HtmlHelpDocument : IDisposable
{
    private static readonly Regex SitemapTag = new(@"<\s*(/?)\s*(ul|object|param)\b([^>]*)>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
    private static readonly Regex Attribute = new(@"([\w-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.Compiled);
    private static readonly Regex TitleTag = new(@"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
    private static readonly Regex HiddenText = new(@"<(script|style|head)\b.*?</\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
    private static readonly Regex AnyTag = new(@"<[^>]*>", RegexOptions.Compiled);

    private readonly object _sync = new();
    private readonly SharpSevenZipExtractor _archive;
    private readonly Dictionary<string, int> _files = new(StringComparer.OrdinalIgnoreCase);
    private readonly Encoding _encoding = Encoding.Latin1;
    private readonly List<IndexItem> _keywords = [];
    private readonly string _title = string.Empty;
    private List<(string Url, string Title, string Text)>? _pages;

    public HtmlHelpDocument(string chmFilePath)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(chmFilePath);
        _archive = new SharpSevenZipExtractor(chmFilePath, InArchiveFormat.Chm);
        try
        {
            foreach (var file in _archive.ArchiveFileData.Where(f => !f.IsDirectory))
                _files.TryAdd(Normalize(file.FileName), file.Index);

            // #SYSTEM: a version DWORD, then records of (code WORD, length WORD, data).
            string? contentsFile = null, indexFile = null;
            var system = Read("#SYSTEM");
            for (int at = 4; system is not null && at + 4 <= system.Length;)
            {
                int code = BitConverter.ToUInt16(system, at), length = BitConverter.ToUInt16(system, at + 2);
                var data = system.AsSpan(at + 4, Math.Min(length, system.Length - at - 4));
                at += 4 + length;
                if (code == 4 && data.Length >= 4)
                    _encoding = EncodingOf(BitConverter.ToInt32(data));
                else if (code is 0 or 1 or 2 or 3)
                {
                    var text = Encoding.Latin1.GetString(data).TrimEnd('\0');
                    if (code == 0) contentsFile = text;
                    else if (code == 1) indexFile = text;
                    else if (code == 2) DefaultTopicUrl = text;
                    else _title = text;
                }
            }

            SupportsFullTextSearch = _files.ContainsKey("$FIftiMain");
            ReadSitemap(contentsFile ?? FirstWithExtension(".hhc"), (entry, parent, _) =>
            {
                var item = new TOCItem { Name = Param(entry, "name"), Local = Param(entry, "local"), Parent = parent as TOCItem };
                (parent is TOCItem book ? book.Children : TocItems).Add(item);
                return item;
            });
            ReadSitemap(indexFile ?? FirstWithExtension(".hhk"), (entry, _, depth) => AddKeyword(entry, depth));
        }
        catch
        {
            _archive.Dispose();
            throw;
        }
    }

    public List<TOCItem> TocItems { get; } = [];

    public string? DefaultTopicUrl { get; }

    /// <summary>True when the file was compiled with full-text search ($FIftiMain).</summary>
    public bool SupportsFullTextSearch { get; }

    /// <summary>
    /// Keyword links come from the .hhk index. Associative links are kept only in the binary $WWAssociativeLinks
    /// tree, which this reader does not read, so they give no items.
    /// </summary>
    public IReadOnlyList<IndexItem> GetIndexItems(IndexType type) => type == IndexType.AssociativeLinks ? [] : _keywords;

    /// <summary>The first table-of-contents entry that opens the given page (path compared without case or "./").</summary>
    public TOCItem? SearchLocal(string local) => Find(TocItems, item => Normalize(item.Local ?? "") == Normalize(local));

    /// <summary>The first table-of-contents entry with the given name.</summary>
    public TOCItem? SearchLocalName(string localName) =>
        Find(TocItems, item => string.Equals(item.Name, localName, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Searches the pages of the file for all of the words (whole words unless partialMatches; in the page title
    /// only when titleOnly). Rows have Title, Location (the help file's title), Rating (times found) and URL,
    /// best rated first.
    /// </summary>
    public DataTable PerformSearch(string words, bool partialMatches, bool titleOnly)
    {
        var table = new DataTable("Search");
        table.Columns.Add("Title");
        table.Columns.Add("Location");
        table.Columns.Add("Rating", typeof(double));
        table.Columns.Add("URL");

        var tokens = words.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(t => t.Trim('"')).Where(t => t.Length > 0).ToArray();
        if (tokens.Length == 0)
            return table;

        var patterns = tokens.Select(t => new Regex(partialMatches ? Regex.Escape(t) : $@"\b{Regex.Escape(t)}\b", RegexOptions.IgnoreCase)).ToArray();
        foreach (var (url, title, text) in Pages())
        {
            var field = titleOnly ? title : title + " " + text;
            var counts = patterns.Select(p => p.Matches(field).Count).ToArray();
            if (counts.All(c => c > 0))
                table.Rows.Add(title, _title, (double)counts.Sum(), url);
        }

        table.DefaultView.Sort = "Rating DESC";
        return table;
    }

    public void Dispose()
    {
        lock (_sync)
            _archive.Dispose();
    }

    private IndexItem AddKeyword(List<(string Name, string Value)> entry, int depth)
    {
        var item = new IndexItem
        {
            KeyWord = Param(entry, "name") ?? string.Empty,
            Indent = depth,
            SeeAlso = [.. entry.Where(p => p.Name == "see also").Select(p => p.Value)]
        };

        // After the keyword itself, each further Name starts a topic; Local and URL belong to the topic before them.
        IndexTopic? topic = null;
        foreach (var (name, value) in entry.SkipWhile(p => p.Name != "name").Skip(1))
        {
            if (name == "name") item.Topics.Add(topic = new IndexTopic { Title = value });
            else if (name is "local" or "url")
            {
                if (topic is null || (name == "local" ? topic.Local : topic.URL) is not null)
                    item.Topics.Add(topic = new IndexTopic());
                if (name == "local") topic.Local = value;
                else topic.URL = value;
            }
        }

        _keywords.Add(item);
        return item;
    }

    /// <summary>
    /// Walks a sitemap file: each &lt;OBJECT type="text/sitemap"&gt; becomes an entry of its PARAM name/value pairs
    /// (names in lower case), nested under the entry before the &lt;UL&gt; that holds it.
    /// </summary>
    private void ReadSitemap(string? fileName, Func<List<(string Name, string Value)>, object?, int, object> add)
    {
        var html = fileName is null ? null : ReadText(fileName);
        if (html is null)
            return;

        var parents = new Stack<object?>();
        object? last = null;
        List<(string Name, string Value)>? entry = null;
        foreach (Match tag in SitemapTag.Matches(html))
        {
            var closing = tag.Groups[1].Length > 0;
            var attributes = Attribute.Matches(tag.Groups[3].Value).ToDictionary(
                a => a.Groups[1].Value.ToLowerInvariant(),
                a => WebUtility.HtmlDecode(a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Value));
            switch (tag.Groups[2].Value.ToLowerInvariant())
            {
                case "ul" when closing:
                    if (parents.Count > 0) last = parents.Pop();
                    break;
                case "ul":
                    parents.Push(last);
                    break;
                case "object" when closing:
                    if (entry is { Count: > 0 })
                        last = add(entry, parents.Count > 0 ? parents.Peek() : null, Math.Max(parents.Count - 1, 0));
                    entry = null;
                    break;
                case "object":
                    entry = attributes.GetValueOrDefault("type")?.Equals("text/sitemap", StringComparison.OrdinalIgnoreCase) == true ? [] : null;
                    break;
                case "param" when entry is not null && attributes.TryGetValue("name", out var name):
                    entry.Add((name.ToLowerInvariant(), attributes.GetValueOrDefault("value") ?? string.Empty));
                    break;
            }
        }
    }

    private List<(string Url, string Title, string Text)> Pages()
    {
        lock (_sync)
        {
            return _pages ??= [.. _files.Keys
                .Where(f => f.EndsWith(".htm", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".html", StringComparison.OrdinalIgnoreCase))
                .Select(f =>
                {
                    var html = ReadText(f) ?? string.Empty;
                    var title = TitleTag.Match(html) is { Success: true } m ? WebUtility.HtmlDecode(m.Groups[1].Value).Trim() : Path.GetFileName(f);
                    var text = WebUtility.HtmlDecode(AnyTag.Replace(HiddenText.Replace(html, " "), " "));
                    return (f, title, text);
                })];
        }
    }

    private string? ReadText(string fileName)
    {
        var bytes = Read(fileName);
        if (bytes is null)
            return null;

        using var reader = new StreamReader(new MemoryStream(bytes), _encoding, detectEncodingFromByteOrderMarks: true);
        return reader.ReadToEnd();
    }

    private byte[]? Read(string fileName)
    {
        if (!_files.TryGetValue(Normalize(fileName), out var index))
            return null;

        lock (_sync)
        {
            using var stream = new MemoryStream();
            _archive.ExtractFile(index, stream);
            return stream.ToArray();
        }
    }

    private string? FirstWithExtension(string extension) =>
        _files.Keys.FirstOrDefault(f => f.EndsWith(extension, StringComparison.OrdinalIgnoreCase));

    private static string? Param(List<(string Name, string Value)> entry, string name) =>
        entry.Where(p => p.Name == name).Select(p => p.Value).FirstOrDefault();

    private static TOCItem? Find(IEnumerable<TOCItem> items, Func<TOCItem, bool> match)
    {
        foreach (var item in items)
        {
            if (match(item)) return item;
            if (Find(item.Children, match) is { } found) return found;
        }

        return null;
    }

    /// <summary>A path inside the file as "dir/page.htm": backslashes become slashes, leading "/" and "./" go.</summary>
    private static string Normalize(string path)
    {
        path = path.Replace('\\', '/').TrimStart('/');
        return path.StartsWith("./", StringComparison.Ordinal) ? path[2..] : path;
    }

    /// <summary>The ANSI code page of the file's language (e.g. 1254 for Turkish), Latin-1 when unknown.</summary>
    private static Encoding EncodingOf(int lcid)
    {
        try
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            return Encoding.GetEncoding(CultureInfo.GetCultureInfo(lcid).TextInfo.ANSICodePage);
        }
        catch (Exception ex) when (ex is CultureNotFoundException or ArgumentException or NotSupportedException)
        {
            return Encoding.Latin1;
        }
    }
}

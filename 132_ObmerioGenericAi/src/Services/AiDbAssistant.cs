/*
 * Answers a user question either through a built-in shortcut or through a two-round chat
 * completion. The shortcut turns a recognised request into a fixed customer lookup and returns a
 * UI directive without calling the model. Otherwise it builds a system prompt from the schema
 * text, replays stored history, and asks the model for a draft. If the draft holds SQL between
 * tags, that SQL is run and its result goes back to the model for a final answer. Model answers
 * are added to the shared history store, shortcut answers are not, and errors are logged and
 * rethrown.
 */
using Microsoft.Extensions.Logging;
using System.Text.RegularExpressions;

namespace Obmerio.Generic.Ai.Services;

public sealed class AiDbAssistant : IAiDbAssistant
{
    private readonly IAiChatClient chatClient;
    private readonly IDbQueryContextProvider schemaProvider;
    private readonly ISqlQueryRunner sqlQueryRunner;
    private readonly Abstractions.IAiChatHistoryStore historyStore;
    private readonly ILogger<AiDbAssistant> logger;

    public AiDbAssistant(IAiChatClient chatClient,
        IDbQueryContextProvider schemaProvider,
        ISqlQueryRunner sqlQueryRunner,
        Abstractions.IAiChatHistoryStore historyStore,
        ILogger<AiDbAssistant> logger)
    {
        this.chatClient = chatClient;
        this.schemaProvider = schemaProvider;
        this.sqlQueryRunner = sqlQueryRunner;
        this.historyStore = historyStore;
        this.logger = logger;
    }

    /// <summary>
    /// Null or whitespace input returns an empty string without touching the model, the database or
    /// the history.
    /// </summary>
    public async Task<string> AnswerAsync(string userQuestion, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(userQuestion))
        {
            logger.LogWarning("AnswerAsync called with an empty question.");
            return string.Empty;
        }

        logger.LogInformation("Processing AI question ({Length} chars).", userQuestion.Length);

        try
        {
            // On a match, the reply is built from the query result alone and is never recorded in
            // the history store.
            if (TryBuildInvoiceOpenUiResponse(userQuestion, out var openUiResponseSql, out var responseBuilder))
            {
                logger.LogDebug("Detected UI-open intent; executing built-in SQL.");
                var uiResult = await sqlQueryRunner.ExecuteSelectAsync(openUiResponseSql, cancellationToken);
                return responseBuilder(uiResult);
            }

            logger.LogDebug("Fetching DB schema prompt.");
            var schemaPrompt = await schemaProvider.GetSchemaPromptAsync(cancellationToken);

            var system = string.Join(Environment.NewLine,
                "You are a database assistant for a SQL Server application.",
                schemaPrompt,
                "If the user asks a question that requires data, generate a single SELECT query.",
                "Return the SQL between <sql> and </sql> tags when you generate SQL.",
                "If no SQL is needed, answer normally.",
                "Never generate UPDATE/INSERT/DELETE/DDL.");

            // Build message list: system prompt + conversation history + new user question
            var messages = new List<Models.AiChatMessage>
            {
                new(Models.AiChatRole.System, system)
            };

            // Each stored entry becomes a user/assistant pair in the order GetHistory returns, so
            // the model sees earlier turns before the new question.
            foreach (var entry in historyStore.GetHistory())
            {
                messages.Add(new(Models.AiChatRole.User, entry.Question));
                messages.Add(new(Models.AiChatRole.Assistant, entry.Answer));
            }

            messages.Add(new(Models.AiChatRole.User, userQuestion));

            // GetHistory is called a second time here just for the count, so a concurrent Add
            // could make the logged number differ from what was sent.
            logger.LogDebug("Requesting first completion from AI (history={Count} turns).", historyStore.GetHistory().Count);
            var draft = await chatClient.GetCompletionAsync(messages, cancellationToken);

            // Returns null unless the draft contains an opening tag followed later by a closing
            // tag.
            var sql = ExtractSql(draft);
            if (string.IsNullOrWhiteSpace(sql))
            {
                logger.LogDebug("No SQL found in AI response; returning draft answer.");
                // With no SQL, the draft itself is the final answer and is stored as this turn's
                // answer.
                historyStore.Add(new Models.AiChatHistoryEntry(userQuestion, draft, DateTime.UtcNow));
                return draft;
            }

            logger.LogDebug("Extracted SQL from AI response; executing query.");
            var result = await sqlQueryRunner.ExecuteSelectAsync(sql, cancellationToken);

            // Feed the SQL result back as a follow-up message to produce the final answer.
            logger.LogDebug("SQL executed; requesting final completion from AI.");
            // Copies the first message list, so the draft and SQL result are added only to the
            // second request; the draft is included so the model sees the query it wrote.
            var followUpMessages = new List<Models.AiChatMessage>(messages)
            {
                new(Models.AiChatRole.Assistant, draft),
                new(Models.AiChatRole.User, $"SQL result:\n{result}\n\nAnswer the question based on this result.")
            };

            var final = await chatClient.GetCompletionAsync(followUpMessages, cancellationToken);
            // History keeps the question and the final answer only, not the SQL or its raw result,
            // so later turns replay just the conversation.
            historyStore.Add(new Models.AiChatHistoryEntry(userQuestion, final, DateTime.UtcNow));
            logger.LogInformation("AI answer generated successfully.");
            return final;
        }
        catch (OperationCanceledException)
        {
            // Cancellation is logged at information level rather than as an error and is rethrown
            // unchanged.
            logger.LogInformation("AnswerAsync was cancelled.");
            throw;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Error occurred while processing AI question.");
            throw;
        }
    }

    /// <summary>
    /// Matches only when the question contains "fatura", one of the two listed spellings of
    /// "satış", and at least one action keyword; all checks are case-insensitive substring matches,
    /// so a keyword inside a longer word also counts. It then needs a customer name before the
    /// "adlı müşteri" marker. On success, sql is a lookup by exact customer name and buildResponse
    /// maps the query result text to a reply with an OPEN_UI directive line.
    /// </summary>
    private static bool TryBuildInvoiceOpenUiResponse(string userQuestion, out string sql, out Func<string, string> buildResponse)
    {
        // Both out values get harmless defaults first so every false return leaves them assigned.
        sql = string.Empty;
        buildResponse = _ => string.Empty;

        if (string.IsNullOrWhiteSpace(userQuestion))
            return false;

        bool isInvoice = userQuestion.Contains("fatura", StringComparison.OrdinalIgnoreCase)
                         && (userQuestion.Contains("satış", StringComparison.OrdinalIgnoreCase)
                             || userQuestion.Contains("satis", StringComparison.OrdinalIgnoreCase));

        bool isCreate = userQuestion.Contains("girelim", StringComparison.OrdinalIgnoreCase)
                        || userQuestion.Contains("oluştur", StringComparison.OrdinalIgnoreCase)
                        || userQuestion.Contains("olustur", StringComparison.OrdinalIgnoreCase)
                        || userQuestion.Contains("ekle", StringComparison.OrdinalIgnoreCase)
                        || userQuestion.Contains("create", StringComparison.OrdinalIgnoreCase)
                        || userQuestion.Contains("add", StringComparison.OrdinalIgnoreCase);

        if (!(isInvoice && isCreate))
            return false;

        // First tries a quoted name: for "Acme Ltd" adlı müşteri the name is Acme Ltd.
        var customerMatch = Regex.Match(userQuestion, @"\""(?<name>[^\""]+)\""\s+adlı\s+müşteri", RegexOptions.IgnoreCase);
        if (!customerMatch.Success)
            customerMatch = Regex.Match(userQuestion, @"(?<name>.+?)\s+adlı\s+müşteri", RegexOptions.IgnoreCase);

        if (!customerMatch.Success)
            return false;

        var customerName = customerMatch.Groups["name"].Value.Trim();
        if (string.IsNullOrWhiteSpace(customerName))
            return false;

        // Doubling single quotes keeps a name like O'Neil inside the N'...' literal: it becomes
        // N'O''Neil'.
        var escapedName = customerName.Replace("'", "''");
        // With duplicate names, TOP 1 and ORDER BY Id pick the lowest Id.
        sql = $"SELECT TOP 1 Id, CustomerName FROM Customers WHERE CustomerName = N'{escapedName}' ORDER BY Id";

        buildResponse = sqlResult =>
        {
            // Takes the first run of one to ten digits with no digit on either side from the
            // runner's text output; for "Id=42 CustomerName=Acme" it yields 42, while an
            // eleven-digit run gives no match.
            var idMatch = Regex.Match(sqlResult ?? string.Empty, @"(?<!\d)(?<id>\d{1,10})(?!\d)");
            if (!idMatch.Success)
                return $"AI: '{customerName}' adlı müşteri bulunamadı.\nOPEN_UI: ListOfCustomer";

            var id = idMatch.Groups["id"].Value;
            return $"AI: Satış faturası ekranını açıyorum ve müşteriyi seçiyorum.\nOPEN_UI: AddOrEditInvoice add CustomerId={id}";
        };

        return true;
    }

    /// <summary>
    /// Returns the trimmed text between the first opening tag and the first closing tag, matched
    /// case-insensitively: for "Here: &lt;SQL&gt; SELECT 1 &lt;/sql&gt;" it returns "SELECT 1". It
    /// returns null for empty input, a missing tag, or a closing tag that comes before the opening
    /// one.
    /// </summary>
    private static string ExtractSql(string assistantText)
    {
        if (string.IsNullOrWhiteSpace(assistantText))
            return null;

        const string open = "<sql>";
        const string close = "</sql>";

        var s = assistantText.IndexOf(open, StringComparison.OrdinalIgnoreCase);
        var e = assistantText.IndexOf(close, StringComparison.OrdinalIgnoreCase);

        if (s < 0 || e < 0 || e <= s)
            return null;

        s += open.Length;
        return assistantText[s..e].Trim();
    }
}

using System.Text.Json;
using System.Text.Json.Nodes;
using Autofac;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.Generic.Ai;
using Obmerio.Generic.Ai.Abstractions;
using Obmerio.Generic.Ai.Services;
using Obmerio.Generic.Ai.Settings;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Base;

[Collection("HostManager")]
public class GenericAiTests
{
    /// <summary>The runtime context factory the EF modules register, here over one SQLite file.</summary>
    private sealed class SqliteRuntimeFactory(string connectionString) : IRuntimeDbContextFactory
    {
        public DbContext CreateDbContext() => new GenericDbContextFactory(o => o.UseSqlite(connectionString)).CreateDbContext();
    }

    private static string Reply(string content) =>
        JsonSerializer.Serialize(new { choices = new[] { new { message = new { role = "assistant", content } } } });

    [Fact]
    public async Task Assistant_asks_the_configured_model_runs_its_sql_on_sqlite_and_returns_the_final_answer()
    {
        var file = Path.Combine(Path.GetTempPath(), $"zr-base-ai-{Guid.NewGuid():N}.db");
        var connectionString = $"Data Source={file};Pooling=False";
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = "CREATE TABLE Customers (Id INTEGER PRIMARY KEY, CustomerName TEXT); INSERT INTO Customers (CustomerName) VALUES ('Ali'), ('Ayşe');";
            command.ExecuteNonQuery();
        }

        var requests = new List<JsonNode>();
        using var server = new LocalHttpServer(call =>
        {
            if (call.Method != "POST" || call.Path != "/v1/chat/completions") return (404, "{}");
            var request = JsonNode.Parse(call.Body)!;
            requests.Add(request);
            var last = (string)request["messages"]!.AsArray()[^1]!["content"]!;
            return (200, last.StartsWith("SQL result:")
                ? Reply("There are " + last.Split('\n')[2] + " customers.")
                : Reply("Let me count. <sql>SELECT COUNT(*) AS Total FROM Customers</sql>"));
        });

        var settings = new MemoryUserSettings();
        settings.SetObject("AiSettings", new AiSettings { OllamaEndpoint = server.BaseUrl, OllamaModel = "test-model" });
        using var host = BaseTestHost.Start(b =>
        {
            b.RegisterModule(new ObmerioGenericAiModule { Provider = AiProvider.Ollama });
            b.RegisterInstance(settings).As<IUserSettingsManager>();
            b.RegisterInstance(new SqliteRuntimeFactory(connectionString)).As<IRuntimeDbContextFactory>();
        });

        var answer = await HostManager.GetRequiredService<IAiDbAssistant>().AnswerAsync("How many customers do we have?", CancellationToken.None);

        Assert.Equal("There are 2 customers.", answer);
        Assert.Equal(2, requests.Count);
        Assert.Equal("test-model", (string?)requests[0]["model"]);
        Assert.Equal("system", (string?)requests[0]["messages"]![0]!["role"]);
        Assert.Equal("SQL result:\nTotal\n2\n\nAnswer the question based on this result.", ((string)requests[1]["messages"]!.AsArray()[^1]!["content"]!).ReplaceLineEndings("\n"));
        var entry = Assert.Single(HostManager.GetRequiredService<IAiChatHistoryStore>().GetHistory());
        Assert.Equal(answer, entry.Answer);
    }
}

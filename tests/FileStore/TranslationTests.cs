/*
 * Checks the translation feature on a migrated SQLite test host. An added then edited translation
 * is what ITranslationManager loads on Init. A key is stored only once per culture but can be
 * stored again under another culture.
 */
using Obmerio.Core.Common;
using Obmerio.Translation;
using Obmerio.ZalnoRen.Lite.Translation.Application;
using Obmerio.ZalnoRen.Lite.Translation.Application.Contracts.Translations;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite;
using ZalnoRen.Tests.Shared;
using Xunit;

namespace ZalnoRen.Tests.FileStore;

[Collection("HostManager")]
public class TranslationTests
{
    private static async Task<ZalnoRenTestHost> StartAsync() => (await FeatureHost.StartAsync("Sqlite",
        new TranslationEntityFrameworkCoreModule(), new TranslationEntityFrameworkCoreSqliteModule(),
        new TranslationApplicationModule(), new ObmerioTranslationModule()))!;

    [Fact]
    public async Task A_translation_added_then_edited_is_what_the_translation_manager_loads_at_start()
    {
        using var host = await StartAsync();
        var translations = host.Resolve<ITranslationAppService>();

        // The key is added with surrounding spaces and then edited to plain Save. The manager is
        // expected to load only the edited values.
        var added = await translations.AddAsync(new CreateTranslationInput { CultureName = "tr-TR", TranslationKey = " Save ", TranslationValue = "Kaydet" });
        Assert.True(added.IsSuccess, added.Exception?.ToString());
        var id = added.Data!.Id;
        var edited = await translations.UpdateAsync(id, new UpdateTranslationInput { Id = id, CultureName = "tr-TR", TranslationKey = "Save", TranslationValue = "Kaydet!" });
        Assert.True(edited.IsSuccess, edited.Exception?.ToString());

        var manager = host.Resolve<ITranslationManager>();
        await manager.Init();
        // A single loaded translation shows the edit replaced the added row rather than adding a
        // second one.
        var item = Assert.Single(manager.Translations);
        Assert.Equal((id, "tr-TR", "Save", "Kaydet!"), (item.Id, item.CultureName, item.TranslationKey, item.TranslationValue));
    }

    [Fact]
    public async Task A_key_is_stored_once_per_culture()
    {
        using var host = await StartAsync();
        // Each add screen resolves its own service, as here.
        ITranslationAppService Service() => host.Resolve<ITranslationAppService>();
        await Service().AddAsync(new CreateTranslationInput { CultureName = "tr-TR", TranslationKey = "Close", TranslationValue = "Kapat" });

        var again = await Service().AddAsync(new CreateTranslationInput { CultureName = "tr-TR", TranslationKey = "Close", TranslationValue = "Kapa" });
        var other = await Service().AddAsync(new CreateTranslationInput { CultureName = "en-US", TranslationKey = "Close", TranslationValue = "Close" });

        // The same key and culture are refused with no data, while the same key under en-US is
        // accepted.
        Assert.False(again.IsSuccess);
        Assert.Null(again.Data);
        Assert.True(other.IsSuccess, other.Exception?.ToString());
        // Only Kapat and Close are stored, and Kapa from the refused add is absent.
        Assert.Equal(["Close", "Kapat"], (await Service().GetAllAsync()).Data!.Select(t => t.TranslationValue).Order());
    }
}

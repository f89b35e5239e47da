using System.Globalization;
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Globalization;
using Obmerio.Primitives;
using Obmerio.Translation;
using Xunit;

namespace ZalnoRen.Tests.Base;

[Collection("HostManager")]
public class TranslationTests
{
    /// <summary>The data service the manager loads from, here over a fixed list.</summary>
    private sealed class ListTranslationService(params (string Culture, string Key, string Value)[] rows) : ITranslationService
    {
        public int Loads;

        public Task<List<TItem>> GetTranslationsAsync<TItem>() where TItem : ITranslationItem, new()
        {
            Loads++;
            return Task.FromResult(rows.Select(r => new TItem { Id = Guid.NewGuid(), CultureName = r.Culture, TranslationKey = r.Key, TranslationValue = r.Value }).ToList());
        }
    }

    [Fact]
    public async Task Manager_loads_translations_and_the_source_answers_a_key_or_the_missing_key_itself()
    {
        var data = new ListTranslationService(("tr-TR", "Greeting", "Merhaba"), ("en-US", "Greeting", "Hello"));
        using var host = BaseTestHost.Start(b =>
        {
            b.RegisterModule<ObmerioTranslationModule>();
            b.RegisterModule<ObmerioPrimitivesModule>();
            b.RegisterModule<ObmerioGlobalizationModule>();
            b.RegisterInstance(data).As<ITranslationService>();
        });
        var manager = HostManager.GetRequiredService<ITranslationManager>();
        var source = HostManager.GetRequiredService<ITranslationSource>();
        var culture = CultureInfo.CurrentCulture;
        var uiCulture = CultureInfo.CurrentUICulture;
        try
        {
            await manager.Init();
            await source.InitAsync();
            Assert.True(manager.IsInitialized);
            Assert.Equal(2, manager.Translations.Count);

            source.CurrentCulture = new CultureInfo("tr-TR");
            Assert.Equal("Merhaba", source["Greeting"]);
            Assert.Equal("No_Such_Key", source["No_Such_Key"]);

            // A culture change through the culture manager reloads the cache and switches the source.
            HostManager.GetRequiredService<ICultureManager>().ChangeCulture("en-US");
            Assert.Equal(2, data.Loads);
            Assert.Equal("Hello", source["Greeting"]);
        }
        finally
        {
            source.CurrentCulture = null!;
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
        }
    }
}

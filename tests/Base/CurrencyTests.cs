/*
 * Checks the currency list that CurrencyTypeManager builds when the currency, primitives and
 * globalization modules run in a host. No code may repeat, USD and JPY must carry the expected
 * symbol, minor digits and names, and VariablesCache must hold a list of the same size under
 * "CurrencyTypes".
 */
using System.Globalization;
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Currency;
using Obmerio.Currency.Common;
using Obmerio.Globalization;
using Obmerio.Primitives;
using Xunit;

namespace ZalnoRen.Tests.Base;

[Collection("HostManager")]
public class CurrencyTests
{
    [Fact]
    public void Manager_lists_each_currency_once_with_symbol_digits_and_english_name_fallback()
    {
        var uiCulture = CultureInfo.CurrentUICulture;
        // The UI culture is set to en-US so that the English currency name is the expected
        // fallback; the finally block restores the previous culture for other tests.
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        try
        {
            using var host = BaseTestHost.Start(b =>
            {
                b.RegisterModule<ObmerioCurrencyModule>();
                b.RegisterModule<ObmerioPrimitivesModule>();
                b.RegisterModule<ObmerioGlobalizationModule>();
            });
            var manager = HostManager.GetRequiredService<CurrencyTypeManager>();
            var currencies = manager.CurrencyTypes;

            Assert.Equal(currencies.Count, currencies.Select(c => c.Code).Distinct().Count());
            var usd = Assert.Single(currencies, c => c.Code == "USD");
            Assert.Equal("$", usd.Symbol);
            Assert.Equal(2, usd.MinorUnitDecimalDigits);
            // No translation for CurrencyType_USD: the English currency name is shown.
            Assert.Equal("US Dollar", usd.DisplayName);
            var jpy = Assert.Single(currencies, c => c.Code == "JPY");
            Assert.Equal(0, jpy.MinorUnitDecimalDigits);
            // JPY has zero minor digits, and its minor unit name is empty.
            Assert.Equal(string.Empty, jpy.MinorUnitName);
            Assert.Equal(currencies.Count, ((List<CurrencyTypeItem>)VariablesCache.Instance["CurrencyTypes"]!).Count);
        }
        finally
        {
            CultureInfo.CurrentUICulture = uiCulture;
        }
    }
}

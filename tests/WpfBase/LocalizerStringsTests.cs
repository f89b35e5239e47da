using System.Collections;
using System.Globalization;
using Obmerio.Wpf.Primitives.DevExpress;
using Xunit;

namespace ZalnoRen.Tests.WpfBase;

/// <summary>
/// The DevExpress localizers (139) fill their tables from Strings.ResourceManager.GetResourceSet(UI culture, true, true):
/// the shared table must be there for every culture, and a key it lacks reads as null.
/// </summary>
public class LocalizerStringsTests
{
    [Theory]
    [InlineData("tr-TR")]
    [InlineData("en-US")]
    public void Shared_table_is_found_for_the_culture_and_a_missing_key_is_null(string cultureName)
    {
        var set = Strings.ResourceManager.GetResourceSet(CultureInfo.GetCultureInfo(cultureName), true, true);

        Assert.NotNull(set);
        Assert.Empty(set!.Cast<DictionaryEntry>());
        Strings.Culture = CultureInfo.GetCultureInfo(cultureName);
        Assert.Null(Strings.DockingStringId_CheckBoxAskNextTime);
    }
}

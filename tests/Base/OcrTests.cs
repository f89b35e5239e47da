using Autofac;
using Obmerio.Ocr;
using Obmerio.Ocr.Models;
using Obmerio.Ocr.Services;
using Xunit;

namespace ZalnoRen.Tests.Base;

public class OcrTests
{
    private const string CardText = """
        TÜRKİYE CUMHURİYETİ KİMLİK KARTI
        T.C. Kimlik No / TR Identity No
        10000000146
        Soyadı / Surname
        YILMAZ
        Adı / Given Name(s)
        AYŞE NUR
        Doğum Tarihi / Date of Birth   Cinsiyeti / Gender
        14.03.1990 K/F
        Seri No / Document No   Uyruğu / Nationality
        A12B34567 T.C./TUR
        Son Geçerlilik / Valid Until
        14.03.2031
        """;

    private static IdentityCardTextParser Parser()
    {
        var builder = new ContainerBuilder();
        builder.RegisterModule<ObmerioOcrModule>();
        return builder.Build().Resolve<IdentityCardTextParser>();
    }

    [Fact]
    public void Identity_card_parser_turns_recognized_text_into_its_fields()
    {
        var card = Parser().Parse(new OcrTextResult { Text = CardText, Confidence = 0.91f });

        Assert.Equal("10000000146", card.IdentityNumber);
        Assert.True(card.IsValidIdentityNumber);
        Assert.Equal("YILMAZ", card.LastName);
        Assert.Equal("AYŞE NUR", card.FirstName);
        Assert.Equal("14.03.1990", card.BirthDate);
        Assert.Equal("K/F", card.Gender);
        Assert.Equal("A12B34567", card.DocumentNumber);
        Assert.Equal("T.C./TUR", card.Nationality);
        Assert.Equal("14.03.2031", card.ExpirationDate);
        Assert.Equal(0.91f, card.Confidence);
    }

    [Fact]
    public void A_wrong_check_digit_marks_the_identity_number_invalid()
    {
        var card = Parser().Parse(new OcrTextResult { Text = CardText.Replace("10000000146", "10000000147") });

        Assert.Equal("10000000147", card.IdentityNumber);
        Assert.False(card.IsValidIdentityNumber);
    }
}

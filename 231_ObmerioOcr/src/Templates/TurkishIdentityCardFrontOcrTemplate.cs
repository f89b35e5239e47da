/*
 * Describes the Turkish identity card front as a fixed set of named, typed rectangles on a 1712 by
 * 1080 pixel canvas. Each rectangle is given in canvas pixels (X and Y at the top-left corner,
 * then width and height). At 20 px/mm a pixel value divided by 20 gives millimetres on the card.
 * Only text-like types are read as text. Image regions such as Photo, Signature and GhostPhoto
 * mark pictures rather than text.
 */
using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Templates;

/// <summary>
/// Defines the preferred field-based OCR layout for the Turkish identity card front side.
/// Coordinates are authored as a high-resolution landscape ID-1 canvas using 20 px/mm.
/// </summary>
internal static class TurkishIdentityCardFrontOcrTemplate
{
    /// <summary>
    /// The width matches exactly (85.6 mm × 20 = 1712). The height of 1080 is 54 mm at 20 px/mm,
    /// just above the stated 53.98 mm. Rectangles therefore only line up if the card image is
    /// scaled to this canvas first.
    /// </summary>
    internal static OcrTemplateDefinition Definition { get; } = new()
    {
        Name = "TR_Identity_Card_Front_v1",
        WidthMillimeters = 85.6,
        HeightMillimeters = 53.98,
        WidthPixels = 1712,
        HeightPixels = 1080,
        PixelsPerMillimeter = 20,
        Regions =
        [
            new OcrTemplateRegionDefinition
            {
                // This region starts 6 mm from the left and 7.25 mm from the top (120/20 and
                // 145/20) and is 21.5 mm wide. Regions are not exclusive: CardSerialVisual
                // (1460–1640, 470–540) lies entirely inside GhostPhoto (1450–1640, 410–660).
                Name = "IdentityNumber",
                Type = "numeric",
                Definition = new OcrTemplateRect { X = 120, Y = 145, Width = 430, Height = 72 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "Photo",
                Type = "image",
                Definition = new OcrTemplateRect { X = 74, Y = 340, Width = 390, Height = 510 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "Surname",
                Type = "text",
                Definition = new OcrTemplateRect { X = 585, Y = 330, Width = 470, Height = 65 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "GivenNames",
                Type = "text",
                Definition = new OcrTemplateRect { X = 585, Y = 445, Width = 470, Height = 65 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "BirthDate",
                Type = "date",
                Definition = new OcrTemplateRect { X = 585, Y = 575, Width = 330, Height = 70 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "Gender",
                Type = "char",
                Definition = new OcrTemplateRect { X = 1080, Y = 575, Width = 130, Height = 70 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "DocumentNumber",
                Type = "alphanumeric",
                Definition = new OcrTemplateRect { X = 585, Y = 690, Width = 430, Height = 70 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "Nationality",
                Type = "text",
                Definition = new OcrTemplateRect { X = 1080, Y = 690, Width = 310, Height = 70 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "ExpiryDate",
                Type = "date",
                Definition = new OcrTemplateRect { X = 585, Y = 820, Width = 430, Height = 72 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "Signature",
                Type = "image",
                Definition = new OcrTemplateRect { X = 1260, Y = 795, Width = 330, Height = 140 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "GhostPhoto",
                Type = "image",
                Definition = new OcrTemplateRect { X = 1450, Y = 410, Width = 190, Height = 250 }
            },
            new OcrTemplateRegionDefinition
            {
                Name = "CardSerialVisual",
                Type = "text",
                Definition = new OcrTemplateRect { X = 1460, Y = 470, Width = 180, Height = 70 }
            }
        ]
    };
}

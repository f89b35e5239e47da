/*
 * Maps icon and symbol names to single UTF-16 code units for the Solid style of the FontAwesome
 * icon font. Each member is a static, read-only, expression-bodied property with no backing field,
 * so every read returns the same char literal and there is no state or call order to manage. The
 * digits, the single letters and the punctuation marks map to printable ASCII. Every other value
 * lies in the Unicode Private Use Area, U+E000 to U+F8FF, which shows as an icon only when the
 * text is drawn with a font that defines those code points. Callers typically place the returned
 * char into text, or convert it with ToString, and draw it with that font.
 */
namespace Obmerio.FontAwesome.FontIcons;

public static partial class Solid
{
    /// <summary>
    /// C# identifiers cannot begin with a digit, so the digit glyphs take a leading underscore. _0
    /// through _9 return the ASCII digits U+0030 to U+0039, so, for example, (int)_9 is 57. Because
    /// these are properties and not const fields, they cannot serve as case labels, attribute
    /// arguments or default parameter values.
    /// </summary>
    public static char _0 => '\x30';
    public static char _1 => '\x31';
    public static char _2 => '\x32';
    public static char _3 => '\x33';
    public static char _4 => '\x34';
    public static char _5 => '\x35';
    public static char _6 => '\x36';
    public static char _7 => '\x37';
    public static char _8 => '\x38';
    public static char _9 => '\x39';
    /// <summary>
    /// _00 is one Private Use Area code unit, not two '0' characters. A char holds exactly one
    /// UTF-16 unit, so (int)_00 is 0xE467, which is 58471, while _0 + "" + _0 yields a
    /// two-character string of ASCII zeros that draws differently.
    /// </summary>
    public static char _00 => '\xe467';
    /// <summary>
    /// The leading underscore again makes a name that starts with a digit legal. The value is a
    /// single Private Use Area code unit, so nothing in the name's number is computed or encoded
    /// into the char.
    /// </summary>
    public static char _360Degrees => '\xe2dc';
    /// <summary>
    /// The lowercase property name still returns uppercase ASCII: '\x41' is 'A', U+0041, not 'a',
    /// U+0061. Code that compares against a typed letter must use 'A', or compare
    /// case-insensitively.
    /// </summary>
    public static char a => '\x41';
    /// <summary>
    /// This is the first value here outside ASCII. The \x escape reads the hex digits as one code
    /// point, so (int)abacus is 0xF640, or 63040. All these values sit below U+FFFF and outside the
    /// surrogate range D800–DFFF, so each fits in a single char, and char.IsSurrogate returns false
    /// for it.
    /// </summary>
    public static char abacus => '\xf640';
    /// <summary>
    /// Returns the ASCII backtick, U+0060, not a combining accent mark. Text built from it
    /// therefore holds a plain printable character that any font can draw, unlike the Private Use
    /// Area values around it.
    /// </summary>
    public static char accentGrave => '\x60';
    public static char acorn => '\xf6ae';
    public static char addressBook => '\xf2b9';
    public static char addressCard => '\xf2bb';
    public static char airConditioner => '\xf8f4';
    /// <summary>
    /// Values in the U+E0xx block are just as valid as the U+F0xx ones. Both lie inside the Private
    /// Use Area, so no range check can tell the two groups apart.
    /// </summary>
    public static char airplay => '\xe089';
    public static char alarmClock => '\xf34e';
    public static char alarmExclamation => '\xf843';
    public static char alarmPlus => '\xf844';
    public static char alarmSnooze => '\xf845';
    public static char album => '\xf89f';
    public static char albumCirclePlus => '\xe48c';
    public static char albumCircleUser => '\xe48d';
    public static char albumCollection => '\xf8a0';
    public static char albumCollectionCirclePlus => '\xe48e';
    public static char albumCollectionCircleUser => '\xe48f';
    public static char alicorn => '\xf6b0';
    public static char alien => '\xf8f5';
    /// <summary>
    /// The digit inside this name is part of the identifier. Nothing is computed from it, and the
    /// value is the literal shown.
    /// </summary>
    public static char alien8bit => '\xf8f6';
    public static char alignCenter => '\xf037';
    public static char alignJustify => '\xf039';
    public static char alignLeft => '\xf036';
    public static char alignRight => '\xf038';
    public static char alignSlash => '\xf846';
    public static char alt => '\xe08a';
    public static char ampGuitar => '\xf8a1';
    /// <summary>
    /// Returns the ASCII ampersand, U+0026. If the char is later written into markup as raw text,
    /// the markup's own escaping rules apply to it, as they would to any typed ampersand.
    /// </summary>
    public static char ampersand => '\x26';
    public static char anchor => '\xf13d';
    public static char anchorCircleCheck => '\xe4aa';
    public static char anchorCircleExclamation => '\xe4ab';
    public static char anchorCircleXmark => '\xe4ac';
    public static char anchorLock => '\xe4ad';
    public static char angel => '\xf779';
    public static char angle => '\xe08c';
    /// <summary>
    /// The trailing number belongs to the name. It is not an argument or a rotation, and the value
    /// 0xE08D is fixed.
    /// </summary>
    public static char angle90 => '\xe08d';
    public static char angleDown => '\xf107';
    public static char angleLeft => '\xf104';
    public static char angleRight => '\xf105';
    public static char angleUp => '\xf106';
    /// <summary>
    /// The plural "angles" names map to values separate from the singular ones: angleDown is 0xF107
    /// and anglesDown is 0xF103. Swapping a single letter in a name gives a different glyph, not a
    /// compile error.
    /// </summary>
    public static char anglesDown => '\xf103';
    public static char anglesLeft => '\xf100';
    public static char anglesRight => '\xf101';
    public static char anglesUp => '\xf102';
    public static char anglesUpDown => '\xe60d';
    public static char ankh => '\xf644';
    public static char apartment => '\xe468';
    public static char aperture => '\xe2df';
    /// <summary>
    /// The apostrophe is written as the escape '\x27' and returns U+0027. This escape form avoids
    /// the '\'' backslash form that a plain char literal would need.
    /// </summary>
    public static char apostrophe => '\x27';
    public static char appleCore => '\xe08f';
    public static char appleWhole => '\xf5d1';
    public static char archway => '\xf557';
    public static char arrowDown => '\xf063';
    /// <summary>
    /// The digit order in the name separates this member from the next one: arrowDown19 is 0xF162
    /// and arrowDown91 is 0xF886. The two are not related by any offset.
    /// </summary>
    public static char arrowDown19 => '\xf162';
    public static char arrowDown91 => '\xf886';
    public static char arrowDownAZ => '\xf15d';
    public static char arrowDownArrowUp => '\xf883';
    public static char arrowDownBigSmall => '\xf88c';
    public static char arrowDownFromArc => '\xe614';
    public static char arrowDownFromDottedLine => '\xe090';
    public static char arrowDownFromLine => '\xf345';
    public static char arrowDownLeft => '\xe091';
    /// <summary>
    /// Long compound names still return one code unit each. The length of the name has no effect on
    /// the width of the value.
    /// </summary>
    public static char arrowDownLeftAndArrowUpRightToCenter => '\xe092';
    public static char arrowDownLong => '\xf175';
    public static char arrowDownRight => '\xe093';
    public static char arrowDownShortWide => '\xf884';
    public static char arrowDownSmallBig => '\xf88d';
    public static char arrowDownSquareTriangle => '\xf889';
    public static char arrowDownToArc => '\xe4ae';
    public static char arrowDownToBracket => '\xe094';
    public static char arrowDownToDottedLine => '\xe095';
    public static char arrowDownToLine => '\xf33d';
    public static char arrowDownToSquare => '\xe096';
    public static char arrowDownTriangleSquare => '\xf888';
    public static char arrowDownUpAcrossLine => '\xe4af';
    public static char arrowDownUpLock => '\xe4b0';
    public static char arrowDownWideShort => '\xf160';
    public static char arrowDownZA => '\xf881';
    /// <summary>
    /// Direction variants such as left, right, up and down have no shared arithmetic pattern. For
    /// example, arrowLeft is 0xF060, arrowRight is 0xF061 and arrowUp is 0xF062, but arrowDown is
    /// 0xF063 only by listing order, so each glyph must be looked up by name and never derived.
    /// </summary>
    public static char arrowLeft => '\xf060';
    public static char arrowLeftFromArc => '\xe615';
    public static char arrowLeftFromLine => '\xf344';
    public static char arrowLeftLong => '\xf177';
    public static char arrowLeftLongToLine => '\xe3d4';
    public static char arrowLeftToArc => '\xe616';
    public static char arrowLeftToLine => '\xf33e';
    public static char arrowPointer => '\xf245';
    public static char arrowProgress => '\xe5df';
    public static char arrowRight => '\xf061';
    public static char arrowRightArrowLeft => '\xf0ec';
    public static char arrowRightFromArc => '\xe4b1';
    public static char arrowRightFromBracket => '\xf08b';
    public static char arrowRightFromLine => '\xf343';
    public static char arrowRightLong => '\xf178';
    public static char arrowRightLongToLine => '\xe3d5';
    public static char arrowRightToArc => '\xe4b2';
    public static char arrowRightToBracket => '\xf090';
    public static char arrowRightToCity => '\xe4b3';
    public static char arrowRightToLine => '\xf340';
    public static char arrowRotateLeft => '\xf0e2';
    public static char arrowRotateRight => '\xf01e';
    public static char arrowTrendDown => '\xe097';
    public static char arrowTrendUp => '\xe098';
    public static char arrowTurnDown => '\xf149';
    public static char arrowTurnDownLeft => '\xe2e1';
    public static char arrowTurnDownRight => '\xe3d6';
    public static char arrowTurnLeft => '\xe632';
    public static char arrowTurnLeftDown => '\xe633';
    public static char arrowTurnLeftUp => '\xe634';
    public static char arrowTurnRight => '\xe635';
    public static char arrowTurnUp => '\xf148';
    public static char arrowUp => '\xf062';
    public static char arrowUp19 => '\xf163';
    public static char arrowUp91 => '\xf887';
    public static char arrowUpAZ => '\xf15e';
    public static char arrowUpArrowDown => '\xe099';
    public static char arrowUpBigSmall => '\xf88e';
    public static char arrowUpFromArc => '\xe4b4';
    public static char arrowUpFromBracket => '\xe09a';
    public static char arrowUpFromDottedLine => '\xe09b';
    public static char arrowUpFromGroundWater => '\xe4b5';
    public static char arrowUpFromLine => '\xf342';
    public static char arrowUpFromSquare => '\xe09c';
    public static char arrowUpFromWaterPump => '\xe4b6';
    public static char arrowUpLeft => '\xe09d';
    public static char arrowUpLeftFromCircle => '\xe09e';
    public static char arrowUpLong => '\xf176';
    public static char arrowUpRight => '\xe09f';
    /// <summary>
    /// Each property is evaluated on every access, but it only returns its literal. Reading it in a
    /// loop or a binding allocates nothing, and casting to int gives the code point, here 0xE0A0.
    /// </summary>
    public static char arrowUpRightAndArrowDownLeftFromCenter => '\xe0a0';
    public static char arrowUpRightDots => '\xe4b7';
    public static char arrowUpRightFromSquare => '\xf08e';
    public static char arrowUpShortWide => '\xf885';
    public static char arrowUpSmallBig => '\xf88f';
    public static char arrowUpSquareTriangle => '\xf88b';
    public static char arrowUpToArc => '\xe617';
    public static char arrowUpToDottedLine => '\xe0a1';
    public static char arrowUpToLine => '\xf341';
    public static char arrowUpTriangleSquare => '\xf88a';
    public static char arrowUpWideShort => '\xf161';
    public static char arrowUpZA => '\xf882';
    /// <summary>
    /// The plural "arrows" group is again separate from the singular "arrow" group. Searching by
    /// prefix does not find related values by number.
    /// </summary>
    public static char arrowsCross => '\xe0a2';
    public static char arrowsDownToLine => '\xe4b8';
    public static char arrowsDownToPeople => '\xe4b9';
    public static char arrowsFromDottedLine => '\xe0a3';
    public static char arrowsFromLine => '\xe0a4';
    public static char arrowsLeftRight => '\xf07e';
    public static char arrowsLeftRightToLine => '\xe4ba';
    public static char arrowsMaximize => '\xf31d';
    public static char arrowsMinimize => '\xe0a5';
    public static char arrowsRepeat => '\xf364';
    /// <summary>
    /// The trailing 1 distinguishes this member from arrowsRepeat, which returns 0xF364, while this
    /// one returns 0xF366. The two values are not adjacent.
    /// </summary>
    public static char arrowsRepeat1 => '\xf366';
    public static char arrowsRetweet => '\xf361';
    public static char arrowsRotate => '\xf021';
    public static char arrowsRotateReverse => '\xe630';
    public static char arrowsSpin => '\xe4bb';
    public static char arrowsSplitUpAndLeft => '\xe4bc';
    public static char arrowsToCircle => '\xe4bd';
    public static char arrowsToDot => '\xe4be';
    public static char arrowsToDottedLine => '\xe0a6';
    public static char arrowsToEye => '\xe4bf';
    public static char arrowsToLine => '\xe0a7';
    public static char arrowsTurnRight => '\xe4c0';
    public static char arrowsTurnToDots => '\xe4c1';
    public static char arrowsUpDown => '\xf07d';
    public static char arrowsUpDownLeftRight => '\xf047';
    public static char arrowsUpToLine => '\xe4c2';
    /// <summary>
    /// Returns the ASCII asterisk, U+002A. In contexts that treat '*' as a wildcard or an operator,
    /// the char keeps that meaning even though it is used here as a glyph.
    /// </summary>
    public static char asterisk => '\x2a';
    /// <summary>
    /// Returns '@', U+0040, one below the 'A' returned by the a property. This shows that the ASCII
    /// members keep their standard code points.
    /// </summary>
    public static char at => '\x40';
    public static char atom => '\xf5d2';
    public static char atomSimple => '\xf5d3';
    public static char audioDescription => '\xf29e';
    public static char audioDescriptionSlash => '\xe0a8';
    public static char australSign => '\xe0a9';
    public static char avocado => '\xe0aa';
    public static char award => '\xf559';
    public static char awardSimple => '\xe0ab';
    public static char axe => '\xf6b2';
    public static char axeBattle => '\xf6b3';
    /// <summary>
    /// As with a, the lowercase name returns uppercase 'B', U+0042, so (int)b is 66.
    /// </summary>
    public static char b => '\x42';
    public static char baby => '\xf77c';
    public static char babyCarriage => '\xf77d';
    public static char backpack => '\xf5d4';
    public static char backward => '\xf04a';
    public static char backwardFast => '\xf049';
    public static char backwardStep => '\xf048';
    public static char bacon => '\xf7e5';
    public static char bacteria => '\xe059';
    public static char bacterium => '\xe05a';
    public static char badge => '\xf335';
    public static char badgeCheck => '\xf336';
    public static char badgeDollar => '\xf645';
    public static char badgePercent => '\xf646';
    public static char badgeSheriff => '\xf8a2';
    public static char badgerHoney => '\xf6b4';
    public static char badminton => '\xe33a';
    public static char bagSeedling => '\xe5f2';
    public static char bagShopping => '\xf290';
    public static char bagShoppingMinus => '\xe650';
    public static char bagShoppingPlus => '\xe651';
    public static char bagel => '\xe3d7';
    public static char bagsShopping => '\xf847';
    public static char baguette => '\xe3d8';
    public static char bahai => '\xf666';
    public static char bahtSign => '\xe0ac';
    public static char ballPile => '\xf77e';
    public static char balloon => '\xe2e3';
    public static char balloons => '\xe2e4';
    public static char ballot => '\xf732';
    public static char ballotCheck => '\xf733';
    /// <summary>
    /// The ban family appends a qualifier to a base name, such as banBug or banParking. Each member
    /// still has its own literal, and nothing combines the base glyph with an overlay at runtime.
    /// </summary>
    public static char ban => '\xf05e';
    public static char banBug => '\xf7f9';
    public static char banParking => '\xf616';
    public static char banSmoking => '\xf54d';
    public static char banana => '\xe2e5';
    public static char bandage => '\xf462';
    public static char bangladeshiTakaSign => '\xe2e6';
    public static char banjo => '\xf8a3';
    public static char barcode => '\xf02a';
    public static char barcodeRead => '\xf464';
    public static char barcodeScan => '\xf465';
    /// <summary>
    /// A char property converts to a string with ToString or through concatenation. For example,
    /// bars + " Menu" produces a two-part string whose first character is U+F0C9.
    /// </summary>
    public static char bars => '\xf0c9';
    public static char barsFilter => '\xe0ad';
    public static char barsProgress => '\xf828';
    public static char barsSort => '\xe0ae';
    public static char barsStaggered => '\xf550';
    public static char baseball => '\xf433';
    public static char baseballBatBall => '\xf432';
    public static char basketShopping => '\xf291';
    public static char basketShoppingMinus => '\xe652';
    public static char basketShoppingPlus => '\xe653';
    public static char basketShoppingSimple => '\xe0af';
    public static char basketball => '\xf434';
    public static char basketballHoop => '\xf435';
    public static char bat => '\xf6b5';
    public static char bath => '\xf2cd';
    public static char batteryBolt => '\xf376';
    /// <summary>
    /// The battery levels are not ordered by value: batteryFull is 0xF240, batteryThreeQuarters is
    /// 0xF241 and batteryEmpty is 0xF244. A level cannot be chosen by adding an offset to one base
    /// member.
    /// </summary>
    public static char batteryEmpty => '\xf244';
    public static char batteryExclamation => '\xe0b0';
    public static char batteryFull => '\xf240';
    public static char batteryHalf => '\xf242';
    public static char batteryLow => '\xe0b1';
    public static char batteryQuarter => '\xf243';
    public static char batterySlash => '\xf377';
    public static char batteryThreeQuarters => '\xf241';
    public static char bed => '\xf236';
    public static char bedBunk => '\xf8f8';
    public static char bedEmpty => '\xf8f9';
    public static char bedFront => '\xf8f7';
    public static char bedPulse => '\xf487';
    public static char bee => '\xe0b2';
    public static char beerMug => '\xe0b3';
    public static char beerMugEmpty => '\xf0fc';
    public static char bell => '\xf0f3';
    public static char bellConcierge => '\xf562';
    public static char bellExclamation => '\xf848';
    public static char bellOn => '\xf8fa';
    public static char bellPlus => '\xf849';
    public static char bellRing => '\xe62c';
    public static char bellSchool => '\xf5d5';
    public static char bellSchoolSlash => '\xf5d6';
    public static char bellSlash => '\xf1f6';
    public static char bells => '\xf77f';
    public static char benchTree => '\xe2e7';
    public static char bezierCurve => '\xf55b';
    public static char bicycle => '\xf206';
    public static char billboard => '\xe5cd';
    public static char binBottles => '\xe5f5';
    public static char binBottlesRecycle => '\xe5f6';
    public static char binRecycle => '\xe5f7';
    public static char binary => '\xe33b';
    public static char binaryCircleCheck => '\xe33c';
    public static char binaryLock => '\xe33d';
    public static char binarySlash => '\xe33e';
    public static char binoculars => '\xf1e5';
    public static char biohazard => '\xf780';
    public static char bird => '\xe469';
    public static char bitcoinSign => '\xe0b4';
    public static char blanket => '\xf498';
    public static char blanketFire => '\xe3da';
    public static char blender => '\xf517';
    public static char blenderPhone => '\xf6b6';
    public static char blinds => '\xf8fb';
    public static char blindsOpen => '\xf8fc';
    public static char blindsRaised => '\xf8fd';
    public static char block => '\xe46a';
    public static char blockBrick => '\xe3db';
    public static char blockBrickFire => '\xe3dc';
    public static char blockQuestion => '\xe3dd';
    public static char blockQuote => '\xe0b5';
    public static char blog => '\xf781';
    public static char blueberries => '\xe2e8';
    public static char bluetooth => '\xf293';
    public static char bold => '\xf032';
    /// <summary>
    /// Suffixes such as Auto, Lightning and Slash each name a separate glyph with its own code
    /// unit. A suffix never changes the value returned by the base member.
    /// </summary>
    public static char bolt => '\xf0e7';
    public static char boltAuto => '\xe0b6';
    public static char boltLightning => '\xe0b7';
    public static char boltSlash => '\xe0b8';
    public static char bomb => '\xf1e2';
    public static char bone => '\xf5d7';
    public static char boneBreak => '\xf5d8';
    public static char bong => '\xf55c';
    public static char book => '\xf02d';
    public static char bookArrowRight => '\xe0b9';
    public static char bookArrowUp => '\xe0ba';
    public static char bookAtlas => '\xf558';
    public static char bookBible => '\xf647';
    public static char bookBlank => '\xf5d9';
    public static char bookBookmark => '\xe0bb';
    public static char bookCircleArrowRight => '\xe0bc';
    public static char bookCircleArrowUp => '\xe0bd';
    public static char bookCopy => '\xe0be';
    public static char bookFont => '\xe0bf';
    public static char bookHeart => '\xf499';
    public static char bookJournalWhills => '\xf66a';
    public static char bookMedical => '\xf7e6';
    public static char bookOpen => '\xf518';
    public static char bookOpenCover => '\xe0c0';
    public static char bookOpenReader => '\xf5da';
    public static char bookQuran => '\xf687';
    public static char bookSection => '\xe0c1';
    public static char bookSkull => '\xf6b7';
    public static char bookSparkles => '\xf6b8';
    public static char bookTanakh => '\xf827';
    public static char bookUser => '\xf7e7';
    public static char bookmark => '\xf02e';
    public static char bookmarkSlash => '\xe0c2';
    public static char books => '\xf5db';
    public static char booksMedical => '\xf7e8';
    public static char boombox => '\xf8a5';
    public static char boot => '\xf782';
    public static char bootHeeled => '\xe33f';
    public static char boothCurtain => '\xf734';
    public static char borderAll => '\xf84c';
    public static char borderBottom => '\xf84d';
    public static char borderBottomRight => '\xf854';
    /// <summary>
    /// The trailing H and V are part of the names, and the two properties return 0xF89C and 0xF89D
    /// respectively.
    /// </summary>
    public static char borderCenterH => '\xf89c';
    public static char borderCenterV => '\xf89d';
    public static char borderInner => '\xf84e';
    public static char borderLeft => '\xf84f';
    public static char borderNone => '\xf850';
    public static char borderOuter => '\xf851';
    public static char borderRight => '\xf852';
    public static char borderTop => '\xf855';
    public static char borderTopLeft => '\xf853';
    public static char boreHole => '\xe4c3';
    public static char bottleDroplet => '\xe4c4';
    public static char bottleWater => '\xe4c5';
    public static char bowArrow => '\xf6b9';
    public static char bowlChopsticks => '\xe2e9';
    public static char bowlChopsticksNoodles => '\xe2ea';
    public static char bowlFood => '\xe4c6';
    public static char bowlHot => '\xf823';
    public static char bowlRice => '\xe2eb';
    public static char bowlScoop => '\xe3de';
    public static char bowlScoops => '\xe3df';
    public static char bowlSoftServe => '\xe46b';
    public static char bowlSpoon => '\xe3e0';
    public static char bowlingBall => '\xf436';
    public static char bowlingBallPin => '\xe0c3';
    public static char bowlingPins => '\xf437';
    public static char box => '\xf466';
    public static char boxArchive => '\xf187';
    public static char boxBallot => '\xf735';
    public static char boxCheck => '\xf467';
    public static char boxCircleCheck => '\xe0c4';
    public static char boxDollar => '\xf4a0';
    public static char boxHeart => '\xf49d';
    public static char boxOpen => '\xf49e';
    public static char boxOpenFull => '\xf49c';
    public static char boxTaped => '\xf49a';
    public static char boxTissue => '\xe05b';
    public static char boxesPacking => '\xe4c7';
    public static char boxesStacked => '\xf468';
    public static char boxingGlove => '\xf438';
    /// <summary>
    /// The single bracket names return plain ASCII punctuation. bracketCurly and bracketCurlyRight
    /// are '{' and '}', 0x7B and 0x7D, bracketRound and its pair are '(' and ')', and bracketSquare
    /// and its pair are '[' and ']'. The unsuffixed name is the opening side.
    /// </summary>
    public static char bracketCurly => '\x7b';
    public static char bracketCurlyRight => '\x7d';
    public static char bracketRound => '\x28';
    public static char bracketRoundRight => '\x29';
    public static char bracketSquare => '\x5b';
    public static char bracketSquareRight => '\x5d';
    /// <summary>
    /// The plural bracket names return single Private Use Area glyphs, such as 0xF7EA here, rather
    /// than an opening and closing pair. They need the icon font to render, unlike the ASCII
    /// singular forms above.
    /// </summary>
    public static char bracketsCurly => '\xf7ea';
    public static char bracketsRound => '\xe0c5';
    public static char bracketsSquare => '\xf7e9';
    public static char braille => '\xf2a1';
    public static char brain => '\xf5dc';
    public static char brainArrowCurvedRight => '\xf677';
    public static char brainCircuit => '\xe0c6';
    public static char brakeWarning => '\xe0c7';
    /// <summary>
    /// Currency sign members such as this one return Private Use Area code units, not the standard
    /// Unicode currency symbols. For example, 0xE46C is not a character that ordinary fonts draw as
    /// a currency symbol.
    /// </summary>
    public static char brazilianRealSign => '\xe46c';
    public static char breadLoaf => '\xf7eb';
    public static char breadSlice => '\xf7ec';
    public static char breadSliceButter => '\xe3e1';
    public static char bridge => '\xe4c8';
    public static char bridgeCircleCheck => '\xe4c9';
    public static char bridgeCircleExclamation => '\xe4ca';
    public static char bridgeCircleXmark => '\xe4cb';
    public static char bridgeLock => '\xe4cc';
    public static char bridgeSuspension => '\xe4cd';
    public static char bridgeWater => '\xe4ce';
    public static char briefcase => '\xf0b1';
    public static char briefcaseArrowRight => '\xe2f2';
    public static char briefcaseBlank => '\xe0c8';
    public static char briefcaseMedical => '\xf469';
    public static char brightness => '\xe0c9';
    public static char brightnessLow => '\xe0ca';
    public static char bringForward => '\xf856';
    public static char bringFront => '\xf857';
    public static char broccoli => '\xe3e2';
    public static char broom => '\xf51a';
    public static char broomBall => '\xf458';
    public static char broomWide => '\xe5d1';
    public static char browser => '\xf37e';
    public static char browsers => '\xe0cb';
    public static char brush => '\xf55d';
    public static char bucket => '\xe4cf';
    public static char bug => '\xf188';
    public static char bugSlash => '\xe490';
    public static char bugs => '\xe4d0';
    /// <summary>
    /// Circle-badge variants such as buildingCircleCheck are separate glyphs with consecutive
    /// values in this block, 0xE4D1 through 0xE4D4. Building does not combine them at runtime.
    /// </summary>
    public static char building => '\xf1ad';
    public static char buildingCircleArrowRight => '\xe4d1';
    public static char buildingCircleCheck => '\xe4d2';
    public static char buildingCircleExclamation => '\xe4d3';
    public static char buildingCircleXmark => '\xe4d4';
    public static char buildingColumns => '\xf19c';
    public static char buildingFlag => '\xe4d5';
    public static char buildingLock => '\xe4d6';
    public static char buildingMagnifyingGlass => '\xe61c';
    public static char buildingMemo => '\xe61e';
    public static char buildingNgo => '\xe4d7';
    public static char buildingShield => '\xe4d8';
    public static char buildingUn => '\xe4d9';
    public static char buildingUser => '\xe4da';
    public static char buildingWheat => '\xe4db';
    public static char buildings => '\xe0cc';
    public static char bulldozer => '\xe655';
    public static char bullhorn => '\xf0a1';
    public static char bullseye => '\xf140';
    public static char bullseyeArrow => '\xf648';
    public static char bullseyePointer => '\xf649';
    public static char buoy => '\xe5b5';
    public static char buoyMooring => '\xe5b6';
    public static char burger => '\xf805';
    public static char burgerCheese => '\xf7f1';
    public static char burgerFries => '\xe0cd';
    public static char burgerGlass => '\xe0ce';
    public static char burgerLettuce => '\xe3e3';
    public static char burgerSoda => '\xf858';
    public static char burrito => '\xf7ed';
    public static char burst => '\xe4dc';
    public static char bus => '\xf207';
    public static char busSchool => '\xf5dd';
    public static char busSimple => '\xf55e';
    public static char businessTime => '\xf64a';
    public static char butter => '\xe3e4';
    /// <summary>
    /// Returns uppercase 'C', U+0043, and closes the run of single-letter members a, b and c, each
    /// of which maps to an ASCII capital.
    /// </summary>
    public static char c => '\x43';
    public static char cabin => '\xe46d';
    public static char cabinetFiling => '\xf64b';
    public static char cableCar => '\xf7da';
    public static char cactus => '\xf8a7';
    public static char cakeCandles => '\xf1fd';
    public static char cakeSlice => '\xe3e5';
    public static char calculator => '\xf1ec';
    public static char calculatorSimple => '\xf64c';
    /// <summary>
    /// The calendar variants use both the U+E0xx and U+F2xx ranges. calendar itself is 0xF133,
    /// while calendarArrowDown is 0xE0D0.
    /// </summary>
    public static char calendar => '\xf133';
    public static char calendarArrowDown => '\xe0d0';
    public static char calendarArrowUp => '\xe0d1';
    public static char calendarCheck => '\xf274';
    public static char calendarCircleExclamation => '\xe46e';
    public static char calendarCircleMinus => '\xe46f';
    public static char calendarCirclePlus => '\xe470';
    public static char calendarCircleUser => '\xe471';
    public static char calendarClock => '\xe0d2';
    public static char calendarDay => '\xf783';
    public static char calendarDays => '\xf073';
    public static char calendarExclamation => '\xf334';
    public static char calendarHeart => '\xe0d3';
    public static char calendarImage => '\xe0d4';
    public static char calendarLines => '\xe0d5';
    public static char calendarLinesPen => '\xe472';
    public static char calendarMinus => '\xf272';
    public static char calendarPen => '\xf333';
    public static char calendarPlus => '\xf271';
    public static char calendarRange => '\xe0d6';
    public static char calendarStar => '\xf736';
    public static char calendarUsers => '\xe5e2';
    public static char calendarWeek => '\xf784';
    public static char calendarXmark => '\xf273';
    public static char calendars => '\xe0d7';
    public static char camcorder => '\xf8a8';
    public static char camera => '\xf030';
    public static char cameraCctv => '\xf8ac';
    public static char cameraMovie => '\xf8a9';
    public static char cameraPolaroid => '\xf8aa';
    public static char cameraRetro => '\xf083';
    public static char cameraRotate => '\xe0d8';
    /// <summary>
    /// With 0xF8FE, this is the highest value here, still under the Private Use Area limit of
    /// U+F8FF. The lowest, 0xE059 for bacteria, is above U+E000.
    /// </summary>
    public static char cameraSecurity => '\xf8fe';
    public static char cameraSlash => '\xe0d9';
    public static char cameraViewfinder => '\xe0da';
    /// <summary>
    /// This is the last member of the class. Like every property before it, it returns one fixed
    /// char, 0xF832, equal to 63538, with no parameters, side effects or failure cases.
    /// </summary>
    public static char cameraWeb => '\xf832';
}

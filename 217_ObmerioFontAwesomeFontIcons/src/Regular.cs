/*
 * Maps icon names to single UTF-16 characters that select glyphs from an icon font, and exposes
 * each one as a read-only static property of the static class Regular. A caller reads a property
 * such as Regular.abacus and puts the returned char into text drawn with the matching font. The
 * class only supplies these values and never renders, combines or checks them. Most values are
 * Private Use Area escapes, and a few are plain ASCII digits, letters and punctuation that still
 * read as ordinary text without the icon font. There are no fields, constructors or setup, so
 * properties can be read in any order and each one returns the same char on every read.
 */
namespace Obmerio.FontAwesome.FontIcons;

public static partial class Regular {
    /// <summary>
    /// _0 through _9 return the ASCII digits '0' to '9' themselves, not icon code points, so in an
    /// ordinary font they show as plain digits. Each property is expression-bodied, so its getter
    /// runs on every read and returns the same literal. Because these are properties and not const
    /// fields, they cannot appear in switch case labels, attribute arguments or other constant
    /// expressions; a caller that needs a constant must copy the literal.
    /// </summary>
    public static char _0 => '0';
    public static char _1 => '1';
    public static char _2 => '2';
    public static char _3 => '3';
    public static char _4 => '4';
    public static char _5 => '5';
    public static char _6 => '6';
    public static char _7 => '7';
    public static char _8 => '8';
    public static char _9 => '9';
    public static char _00 => '\ue467';
    /// <summary>
    /// The leading underscore lets a name that starts with a digit compile, because a C# identifier
    /// cannot begin with one; callers write Regular._360Degrees.
    /// </summary>
    public static char _360Degrees => '\ue2dc';
    /// <summary>
    /// a, b and c return the upper-case letters 'A', 'B' and 'C' although the property names are
    /// lower-case, so comparing Regular.a with 'a' gives false. They are ASCII letters, not Private
    /// Use Area code points.
    /// </summary>
    public static char a => 'A';
    public static char abacus => '\uf640';
    /// <summary>
    /// accentGrave, ampersand, apostrophe, asterisk and at return ordinary ASCII punctuation ('`',
    /// '&amp;', the single quote, '*', '@'). Text drawn with a font that has no icon glyphs still
    /// shows readable symbols for these. The Private Use Area entries instead show whatever that
    /// font places at those points, or a fallback glyph where it has none.
    /// </summary>
    public static char accentGrave => '`';
    public static char acorn => '\uf6ae';
    public static char addressBook => '\uf2b9';
    public static char addressCard => '\uf2bb';
    public static char airConditioner => '\uf8f4';
    public static char airplay => '\ue089';
    public static char alarmClock => '\uf34e';
    public static char alarmExclamation => '\uf843';
    public static char alarmPlus => '\uf844';
    public static char alarmSnooze => '\uf845';
    public static char album => '\uf89f';
    public static char albumCirclePlus => '\ue48c';
    public static char albumCircleUser => '\ue48d';
    public static char albumCollection => '\uf8a0';
    public static char albumCollectionCirclePlus => '\ue48e';
    public static char albumCollectionCircleUser => '\ue48f';
    public static char alicorn => '\uf6b0';
    public static char alien => '\uf8f5';
    public static char alien8bit => '\uf8f6';
    public static char alignCenter => '\uf037';
    public static char alignJustify => '\uf039';
    public static char alignLeft => '\uf036';
    public static char alignRight => '\uf038';
    public static char alignSlash => '\uf846';
    public static char alt => '\ue08a';
    public static char ampGuitar => '\uf8a1';
    public static char ampersand => '&';
    public static char anchor => '\uf13d';
    public static char anchorCircleCheck => '\ue4aa';
    public static char anchorCircleExclamation => '\ue4ab';
    public static char anchorCircleXmark => '\ue4ac';
    public static char anchorLock => '\ue4ad';
    public static char angel => '\uf779';
    public static char angle => '\ue08c';
    public static char angle90 => '\ue08d';
    public static char angleDown => '\uf107';
    public static char angleLeft => '\uf104';
    public static char angleRight => '\uf105';
    public static char angleUp => '\uf106';
    public static char anglesDown => '\uf103';
    public static char anglesLeft => '\uf100';
    public static char anglesRight => '\uf101';
    public static char anglesUp => '\uf102';
    public static char anglesUpDown => '\ue60d';
    public static char ankh => '\uf644';
    public static char apartment => '\ue468';
    public static char aperture => '\ue2df';
    /// <summary>
    /// The single quote has to be escaped inside a char literal; writing three bare quotes does not
    /// compile.
    /// </summary>
    public static char apostrophe => '\'';
    public static char appleCore => '\ue08f';
    public static char appleWhole => '\uf5d1';
    public static char archway => '\uf557';
    /// <summary>
    /// These entries are listed by name in ordinal order, where capital letters sort before
    /// lower-case ones. After the shared "arrowDownA", arrowDownAZ continues with 'Z' (0x5A) and
    /// arrowDownArrowUp with 'r' (0x72), so arrowDownAZ comes first. Putting a new entry at its
    /// ordinal position keeps a name easy to find.
    /// </summary>
    public static char arrowDown => '\uf063';
    public static char arrowDown19 => '\uf162';
    public static char arrowDown91 => '\uf886';
    public static char arrowDownAZ => '\uf15d';
    public static char arrowDownArrowUp => '\uf883';
    public static char arrowDownBigSmall => '\uf88c';
    public static char arrowDownFromArc => '\ue614';
    public static char arrowDownFromDottedLine => '\ue090';
    public static char arrowDownFromLine => '\uf345';
    public static char arrowDownLeft => '\ue091';
    public static char arrowDownLeftAndArrowUpRightToCenter => '\ue092';
    public static char arrowDownLong => '\uf175';
    public static char arrowDownRight => '\ue093';
    public static char arrowDownShortWide => '\uf884';
    public static char arrowDownSmallBig => '\uf88d';
    public static char arrowDownSquareTriangle => '\uf889';
    public static char arrowDownToArc => '\ue4ae';
    public static char arrowDownToBracket => '\ue094';
    public static char arrowDownToDottedLine => '\ue095';
    public static char arrowDownToLine => '\uf33d';
    public static char arrowDownToSquare => '\ue096';
    public static char arrowDownTriangleSquare => '\uf888';
    public static char arrowDownUpAcrossLine => '\ue4af';
    public static char arrowDownUpLock => '\ue4b0';
    public static char arrowDownWideShort => '\uf160';
    public static char arrowDownZA => '\uf881';
    /// <summary>
    /// arrowLeft, arrowRight, arrowUp and arrowDown hold 0xF060 to 0xF063 in that order, and
    /// angleLeft to angleDown repeat the pattern at 0xF104 to 0xF107. Other families, such as
    /// arrowTrendUp and arrowTrendDown, do not follow it, so code should pick each icon by property
    /// and not by adding an offset to a neighbour.
    /// </summary>
    public static char arrowLeft => '\uf060';
    public static char arrowLeftFromArc => '\ue615';
    public static char arrowLeftFromLine => '\uf344';
    public static char arrowLeftLong => '\uf177';
    public static char arrowLeftLongToLine => '\ue3d4';
    public static char arrowLeftToArc => '\ue616';
    public static char arrowLeftToLine => '\uf33e';
    public static char arrowPointer => '\uf245';
    public static char arrowProgress => '\ue5df';
    public static char arrowRight => '\uf061';
    public static char arrowRightArrowLeft => '\uf0ec';
    public static char arrowRightFromArc => '\ue4b1';
    public static char arrowRightFromBracket => '\uf08b';
    public static char arrowRightFromLine => '\uf343';
    public static char arrowRightLong => '\uf178';
    public static char arrowRightLongToLine => '\ue3d5';
    public static char arrowRightToArc => '\ue4b2';
    public static char arrowRightToBracket => '\uf090';
    public static char arrowRightToCity => '\ue4b3';
    public static char arrowRightToLine => '\uf340';
    public static char arrowRotateLeft => '\uf0e2';
    public static char arrowRotateRight => '\uf01e';
    public static char arrowTrendDown => '\ue097';
    public static char arrowTrendUp => '\ue098';
    public static char arrowTurnDown => '\uf149';
    public static char arrowTurnDownLeft => '\ue2e1';
    public static char arrowTurnDownRight => '\ue3d6';
    public static char arrowTurnLeft => '\ue632';
    public static char arrowTurnLeftDown => '\ue633';
    public static char arrowTurnLeftUp => '\ue634';
    public static char arrowTurnRight => '\ue635';
    public static char arrowTurnUp => '\uf148';
    public static char arrowUp => '\uf062';
    public static char arrowUp19 => '\uf163';
    public static char arrowUp91 => '\uf887';
    public static char arrowUpAZ => '\uf15e';
    public static char arrowUpArrowDown => '\ue099';
    public static char arrowUpBigSmall => '\uf88e';
    public static char arrowUpFromArc => '\ue4b4';
    public static char arrowUpFromBracket => '\ue09a';
    public static char arrowUpFromDottedLine => '\ue09b';
    public static char arrowUpFromGroundWater => '\ue4b5';
    public static char arrowUpFromLine => '\uf342';
    public static char arrowUpFromSquare => '\ue09c';
    public static char arrowUpFromWaterPump => '\ue4b6';
    public static char arrowUpLeft => '\ue09d';
    public static char arrowUpLeftFromCircle => '\ue09e';
    public static char arrowUpLong => '\uf176';
    public static char arrowUpRight => '\ue09f';
    public static char arrowUpRightAndArrowDownLeftFromCenter => '\ue0a0';
    public static char arrowUpRightDots => '\ue4b7';
    public static char arrowUpRightFromSquare => '\uf08e';
    public static char arrowUpShortWide => '\uf885';
    public static char arrowUpSmallBig => '\uf88f';
    public static char arrowUpSquareTriangle => '\uf88b';
    public static char arrowUpToArc => '\ue617';
    public static char arrowUpToDottedLine => '\ue0a1';
    public static char arrowUpToLine => '\uf341';
    public static char arrowUpTriangleSquare => '\uf88a';
    public static char arrowUpWideShort => '\uf161';
    public static char arrowUpZA => '\uf882';
    public static char arrowsCross => '\ue0a2';
    public static char arrowsDownToLine => '\ue4b8';
    public static char arrowsDownToPeople => '\ue4b9';
    public static char arrowsFromDottedLine => '\ue0a3';
    public static char arrowsFromLine => '\ue0a4';
    public static char arrowsLeftRight => '\uf07e';
    public static char arrowsLeftRightToLine => '\ue4ba';
    public static char arrowsMaximize => '\uf31d';
    public static char arrowsMinimize => '\ue0a5';
    public static char arrowsRepeat => '\uf364';
    public static char arrowsRepeat1 => '\uf366';
    public static char arrowsRetweet => '\uf361';
    public static char arrowsRotate => '\uf021';
    public static char arrowsRotateReverse => '\ue630';
    public static char arrowsSpin => '\ue4bb';
    public static char arrowsSplitUpAndLeft => '\ue4bc';
    public static char arrowsToCircle => '\ue4bd';
    public static char arrowsToDot => '\ue4be';
    public static char arrowsToDottedLine => '\ue0a6';
    public static char arrowsToEye => '\ue4bf';
    public static char arrowsToLine => '\ue0a7';
    public static char arrowsTurnRight => '\ue4c0';
    public static char arrowsTurnToDots => '\ue4c1';
    public static char arrowsUpDown => '\uf07d';
    public static char arrowsUpDownLeftRight => '\uf047';
    public static char arrowsUpToLine => '\ue4c2';
    public static char asterisk => '*';
    public static char at => '@';
    public static char atom => '\uf5d2';
    public static char atomSimple => '\uf5d3';
    public static char audioDescription => '\uf29e';
    public static char audioDescriptionSlash => '\ue0a8';
    public static char australSign => '\ue0a9';
    public static char avocado => '\ue0aa';
    public static char award => '\uf559';
    public static char awardSimple => '\ue0ab';
    public static char axe => '\uf6b2';
    public static char axeBattle => '\uf6b3';
    public static char b => 'B';
    public static char baby => '\uf77c';
    public static char babyCarriage => '\uf77d';
    public static char backpack => '\uf5d4';
    public static char backward => '\uf04a';
    public static char backwardFast => '\uf049';
    public static char backwardStep => '\uf048';
    public static char bacon => '\uf7e5';
    public static char bacteria => '\ue059';
    public static char bacterium => '\ue05a';
    public static char badge => '\uf335';
    public static char badgeCheck => '\uf336';
    public static char badgeDollar => '\uf645';
    public static char badgePercent => '\uf646';
    public static char badgeSheriff => '\uf8a2';
    /// <summary>
    /// badgerHoney comes after badgeSheriff because ordinal comparison puts 'S' (0x53) before 'r'
    /// (0x72). The same rule puts bagShoppingPlus before bagel.
    /// </summary>
    public static char badgerHoney => '\uf6b4';
    public static char badminton => '\ue33a';
    public static char bagSeedling => '\ue5f2';
    public static char bagShopping => '\uf290';
    public static char bagShoppingMinus => '\ue650';
    public static char bagShoppingPlus => '\ue651';
    public static char bagel => '\ue3d7';
    public static char bagsShopping => '\uf847';
    public static char baguette => '\ue3d8';
    public static char bahai => '\uf666';
    public static char bahtSign => '\ue0ac';
    public static char ballPile => '\uf77e';
    public static char balloon => '\ue2e3';
    public static char balloons => '\ue2e4';
    public static char ballot => '\uf732';
    public static char ballotCheck => '\uf733';
    /// <summary>
    /// ban and the entries built on it, such as banSmoking, are each a separate char. No member
    /// here overlays or composes two icons, so a crossed-out look depends on choosing the property
    /// whose glyph already has it.
    /// </summary>
    public static char ban => '\uf05e';
    public static char banBug => '\uf7f9';
    public static char banParking => '\uf616';
    public static char banSmoking => '\uf54d';
    public static char banana => '\ue2e5';
    public static char bandage => '\uf462';
    public static char bangladeshiTakaSign => '\ue2e6';
    public static char banjo => '\uf8a3';
    public static char barcode => '\uf02a';
    public static char barcodeRead => '\uf464';
    public static char barcodeScan => '\uf465';
    public static char bars => '\uf0c9';
    public static char barsFilter => '\ue0ad';
    public static char barsProgress => '\uf828';
    public static char barsSort => '\ue0ae';
    public static char barsStaggered => '\uf550';
    public static char baseball => '\uf433';
    public static char baseballBatBall => '\uf432';
    public static char basketShopping => '\uf291';
    public static char basketShoppingMinus => '\ue652';
    public static char basketShoppingPlus => '\ue653';
    public static char basketShoppingSimple => '\ue0af';
    public static char basketball => '\uf434';
    public static char basketballHoop => '\uf435';
    public static char bat => '\uf6b5';
    public static char bath => '\uf2cd';
    public static char batteryBolt => '\uf376';
    /// <summary>
    /// batteryFull through batteryEmpty hold the run 0xF240 to 0xF244, with batteryThreeQuarters,
    /// batteryHalf and batteryQuarter in between. batteryLow is 0xE0B1 and lies outside that run,
    /// so a charge level cannot reach it by stepping from 0xF240; choose the property by name.
    /// </summary>
    public static char batteryEmpty => '\uf244';
    public static char batteryExclamation => '\ue0b0';
    public static char batteryFull => '\uf240';
    public static char batteryHalf => '\uf242';
    public static char batteryLow => '\ue0b1';
    public static char batteryQuarter => '\uf243';
    public static char batterySlash => '\uf377';
    public static char batteryThreeQuarters => '\uf241';
    public static char bed => '\uf236';
    public static char bedBunk => '\uf8f8';
    public static char bedEmpty => '\uf8f9';
    public static char bedFront => '\uf8f7';
    public static char bedPulse => '\uf487';
    public static char bee => '\ue0b2';
    public static char beerMug => '\ue0b3';
    public static char beerMugEmpty => '\uf0fc';
    public static char bell => '\uf0f3';
    public static char bellConcierge => '\uf562';
    public static char bellExclamation => '\uf848';
    public static char bellOn => '\uf8fa';
    public static char bellPlus => '\uf849';
    public static char bellRing => '\ue62c';
    public static char bellSchool => '\uf5d5';
    public static char bellSchoolSlash => '\uf5d6';
    public static char bellSlash => '\uf1f6';
    public static char bells => '\uf77f';
    public static char benchTree => '\ue2e7';
    public static char bezierCurve => '\uf55b';
    public static char bicycle => '\uf206';
    public static char billboard => '\ue5cd';
    public static char binBottles => '\ue5f5';
    public static char binBottlesRecycle => '\ue5f6';
    public static char binRecycle => '\ue5f7';
    public static char binary => '\ue33b';
    public static char binaryCircleCheck => '\ue33c';
    public static char binaryLock => '\ue33d';
    public static char binarySlash => '\ue33e';
    public static char binoculars => '\uf1e5';
    public static char biohazard => '\uf780';
    public static char bird => '\ue469';
    public static char bitcoinSign => '\ue0b4';
    public static char blanket => '\uf498';
    public static char blanketFire => '\ue3da';
    public static char blender => '\uf517';
    public static char blenderPhone => '\uf6b6';
    public static char blinds => '\uf8fb';
    public static char blindsOpen => '\uf8fc';
    public static char blindsRaised => '\uf8fd';
    public static char block => '\ue46a';
    public static char blockBrick => '\ue3db';
    public static char blockBrickFire => '\ue3dc';
    public static char blockQuestion => '\ue3dd';
    public static char blockQuote => '\ue0b5';
    public static char blog => '\uf781';
    public static char blueberries => '\ue2e8';
    public static char bluetooth => '\uf293';
    public static char bold => '\uf032';
    public static char bolt => '\uf0e7';
    public static char boltAuto => '\ue0b6';
    public static char boltLightning => '\ue0b7';
    public static char boltSlash => '\ue0b8';
    public static char bomb => '\uf1e2';
    public static char bone => '\uf5d7';
    public static char boneBreak => '\uf5d8';
    public static char bong => '\uf55c';
    public static char book => '\uf02d';
    public static char bookArrowRight => '\ue0b9';
    public static char bookArrowUp => '\ue0ba';
    public static char bookAtlas => '\uf558';
    public static char bookBible => '\uf647';
    public static char bookBlank => '\uf5d9';
    public static char bookBookmark => '\ue0bb';
    public static char bookCircleArrowRight => '\ue0bc';
    public static char bookCircleArrowUp => '\ue0bd';
    public static char bookCopy => '\ue0be';
    public static char bookFont => '\ue0bf';
    public static char bookHeart => '\uf499';
    public static char bookJournalWhills => '\uf66a';
    public static char bookMedical => '\uf7e6';
    public static char bookOpen => '\uf518';
    public static char bookOpenCover => '\ue0c0';
    public static char bookOpenReader => '\uf5da';
    public static char bookQuran => '\uf687';
    public static char bookSection => '\ue0c1';
    public static char bookSkull => '\uf6b7';
    public static char bookSparkles => '\uf6b8';
    public static char bookTanakh => '\uf827';
    public static char bookUser => '\uf7e7';
    public static char bookmark => '\uf02e';
    public static char bookmarkSlash => '\ue0c2';
    public static char books => '\uf5db';
    public static char booksMedical => '\uf7e8';
    public static char boombox => '\uf8a5';
    public static char boot => '\uf782';
    public static char bootHeeled => '\ue33f';
    public static char boothCurtain => '\uf734';
    /// <summary>
    /// The border entries fall between 0xF84C and 0xF855 but do not follow name order.
    /// borderTopLeft is 0xF853, borderBottomRight is 0xF854 and borderTop is 0xF855, so working out
    /// a neighbour from a name's position gives the wrong glyph.
    /// </summary>
    public static char borderAll => '\uf84c';
    public static char borderBottom => '\uf84d';
    public static char borderBottomRight => '\uf854';
    public static char borderCenterH => '\uf89c';
    public static char borderCenterV => '\uf89d';
    public static char borderInner => '\uf84e';
    public static char borderLeft => '\uf84f';
    public static char borderNone => '\uf850';
    public static char borderOuter => '\uf851';
    public static char borderRight => '\uf852';
    public static char borderTop => '\uf855';
    public static char borderTopLeft => '\uf853';
    public static char boreHole => '\ue4c3';
    public static char bottleDroplet => '\ue4c4';
    public static char bottleWater => '\ue4c5';
    public static char bowArrow => '\uf6b9';
    public static char bowlChopsticks => '\ue2e9';
    public static char bowlChopsticksNoodles => '\ue2ea';
    public static char bowlFood => '\ue4c6';
    public static char bowlHot => '\uf823';
    public static char bowlRice => '\ue2eb';
    public static char bowlScoop => '\ue3de';
    public static char bowlScoops => '\ue3df';
    public static char bowlSoftServe => '\ue46b';
    public static char bowlSpoon => '\ue3e0';
    public static char bowlingBall => '\uf436';
    public static char bowlingBallPin => '\ue0c3';
    public static char bowlingPins => '\uf437';
    public static char box => '\uf466';
    public static char boxArchive => '\uf187';
    public static char boxBallot => '\uf735';
    public static char boxCheck => '\uf467';
    public static char boxCircleCheck => '\ue0c4';
    public static char boxDollar => '\uf4a0';
    public static char boxHeart => '\uf49d';
    public static char boxOpen => '\uf49e';
    public static char boxOpenFull => '\uf49c';
    public static char boxTaped => '\uf49a';
    public static char boxTissue => '\ue05b';
    public static char boxesPacking => '\ue4c7';
    public static char boxesStacked => '\uf468';
    public static char boxingGlove => '\uf438';
    /// <summary>
    /// bracketCurly through bracketSquareRight return the ASCII bracket characters themselves.
    /// bracketsCurly, bracketsRound and bracketsSquare just below return single Private Use Area
    /// code points instead, so they render only with the icon font and are not two-character
    /// strings.
    /// </summary>
    public static char bracketCurly => '{';
    public static char bracketCurlyRight => '}';
    public static char bracketRound => '(';
    public static char bracketRoundRight => ')';
    public static char bracketSquare => '[';
    public static char bracketSquareRight => ']';
    public static char bracketsCurly => '\uf7ea';
    public static char bracketsRound => '\ue0c5';
    public static char bracketsSquare => '\uf7e9';
    public static char braille => '\uf2a1';
    public static char brain => '\uf5dc';
    public static char brainArrowCurvedRight => '\uf677';
    public static char brainCircuit => '\ue0c6';
    public static char brakeWarning => '\ue0c7';
    public static char brazilianRealSign => '\ue46c';
    public static char breadLoaf => '\uf7eb';
    public static char breadSlice => '\uf7ec';
    public static char breadSliceButter => '\ue3e1';
    public static char bridge => '\ue4c8';
    public static char bridgeCircleCheck => '\ue4c9';
    public static char bridgeCircleExclamation => '\ue4ca';
    public static char bridgeCircleXmark => '\ue4cb';
    public static char bridgeLock => '\ue4cc';
    public static char bridgeSuspension => '\ue4cd';
    public static char bridgeWater => '\ue4ce';
    public static char briefcase => '\uf0b1';
    public static char briefcaseArrowRight => '\ue2f2';
    public static char briefcaseBlank => '\ue0c8';
    public static char briefcaseMedical => '\uf469';
    public static char brightness => '\ue0c9';
    public static char brightnessLow => '\ue0ca';
    public static char bringForward => '\uf856';
    public static char bringFront => '\uf857';
    public static char broccoli => '\ue3e2';
    public static char broom => '\uf51a';
    public static char broomBall => '\uf458';
    public static char broomWide => '\ue5d1';
    public static char browser => '\uf37e';
    public static char browsers => '\ue0cb';
    public static char brush => '\uf55d';
    public static char bucket => '\ue4cf';
    public static char bug => '\uf188';
    public static char bugSlash => '\ue490';
    public static char bugs => '\ue4d0';
    public static char building => '\uf1ad';
    public static char buildingCircleArrowRight => '\ue4d1';
    public static char buildingCircleCheck => '\ue4d2';
    public static char buildingCircleExclamation => '\ue4d3';
    public static char buildingCircleXmark => '\ue4d4';
    public static char buildingColumns => '\uf19c';
    public static char buildingFlag => '\ue4d5';
    public static char buildingLock => '\ue4d6';
    public static char buildingMagnifyingGlass => '\ue61c';
    public static char buildingMemo => '\ue61e';
    public static char buildingNgo => '\ue4d7';
    public static char buildingShield => '\ue4d8';
    public static char buildingUn => '\ue4d9';
    public static char buildingUser => '\ue4da';
    public static char buildingWheat => '\ue4db';
    public static char buildings => '\ue0cc';
    public static char bulldozer => '\ue655';
    public static char bullhorn => '\uf0a1';
    public static char bullseye => '\uf140';
    public static char bullseyeArrow => '\uf648';
    public static char bullseyePointer => '\uf649';
    public static char buoy => '\ue5b5';
    public static char buoyMooring => '\ue5b6';
    public static char burger => '\uf805';
    public static char burgerCheese => '\uf7f1';
    public static char burgerFries => '\ue0cd';
    public static char burgerGlass => '\ue0ce';
    public static char burgerLettuce => '\ue3e3';
    public static char burgerSoda => '\uf858';
    public static char burrito => '\uf7ed';
    public static char burst => '\ue4dc';
    public static char bus => '\uf207';
    public static char busSchool => '\uf5dd';
    public static char busSimple => '\uf55e';
    public static char businessTime => '\uf64a';
    public static char butter => '\ue3e4';
    /// <summary>
    /// c closes the single-letter entries and returns 'C'. It sorts before cabin because, in
    /// ordinal order, a name that is a prefix of another comes first.
    /// </summary>
    public static char c => 'C';
    public static char cabin => '\ue46d';
    public static char cabinetFiling => '\uf64b';
    public static char cableCar => '\uf7da';
    public static char cactus => '\uf8a7';
    public static char cakeCandles => '\uf1fd';
    public static char cakeSlice => '\ue3e5';
    public static char calculator => '\uf1ec';
    public static char calculatorSimple => '\uf64c';
    /// <summary>
    /// calendar (0xF133) and calendarDays (0xF073) share a name prefix but hold unrelated values.
    /// Nothing here derives one icon from another, so each literal has to be edited on its own.
    /// </summary>
    public static char calendar => '\uf133';
    public static char calendarArrowDown => '\ue0d0';
    public static char calendarArrowUp => '\ue0d1';
    public static char calendarCheck => '\uf274';
    public static char calendarCircleExclamation => '\ue46e';
    public static char calendarCircleMinus => '\ue46f';
    public static char calendarCirclePlus => '\ue470';
    public static char calendarCircleUser => '\ue471';
    public static char calendarClock => '\ue0d2';
    public static char calendarDay => '\uf783';
    public static char calendarDays => '\uf073';
    public static char calendarExclamation => '\uf334';
    public static char calendarHeart => '\ue0d3';
    public static char calendarImage => '\ue0d4';
    public static char calendarLines => '\ue0d5';
    public static char calendarLinesPen => '\ue472';
    public static char calendarMinus => '\uf272';
    public static char calendarPen => '\uf333';
    public static char calendarPlus => '\uf271';
    public static char calendarRange => '\ue0d6';
    public static char calendarStar => '\uf736';
    public static char calendarUsers => '\ue5e2';
    public static char calendarWeek => '\uf784';
    public static char calendarXmark => '\uf273';
    public static char calendars => '\ue0d7';
    public static char camcorder => '\uf8a8';
    public static char camera => '\uf030';
    public static char cameraCctv => '\uf8ac';
    public static char cameraMovie => '\uf8a9';
    public static char cameraPolaroid => '\uf8aa';
    public static char cameraRetro => '\uf083';
    public static char cameraRotate => '\ue0d8';
    public static char cameraSecurity => '\uf8fe';
    public static char cameraSlash => '\ue0d9';
    public static char cameraViewfinder => '\ue0da';
    /// <summary>
    /// cameraWeb's value 0xF832 is 15·4096 + 8·256 + 3·16 + 2 = 63538, which is below the Private
    /// Use Area's upper bound 0xF8FF (63743). Changing any literal changes only which glyph is
    /// drawn. Renaming a property breaks every caller that refers to it, because the name is the
    /// only way to reach a value.
    /// </summary>
    public static char cameraWeb => '\uf832';
}

/*
 * Maps icon names to single UTF-16 chars for an icon font's regular style: each static read-only
 * property of Regular returns a fixed char literal. Most values lie in the Unicode Private Use
 * Area (U+E000 to U+F8FF), and a few are plain ASCII characters. Nothing is computed or stored. A
 * caller reads a property such as Regular.heart and puts the char into text drawn with the
 * matching font. The properties share no state and need no call order, and because Regular is
 * static there is no instance to create.
 */
namespace Obmerio.FontAwesome.FontIcons;

public static partial class Regular
{
    /// <summary>
    /// Each member is a static get-only property whose expression body returns a char literal, so
    /// every read yields the same value and nothing can assign it. Because these are properties
    /// rather than const fields, they are not constant expressions. They cannot appear as switch
    /// case labels, attribute arguments or default parameter values; code that needs a constant
    /// there must use the literal itself.
    /// </summary>
    public static char handSpock { get => '\uF259'; }
    /// <summary>
    /// Entries are kept in ordinal, case-sensitive name order, so capital letters sort before
    /// lowercase ones: handSpock and handWave ('S' and 'W') come before handcuffs ('c'). A new
    /// entry goes where that comparison places it, and its name must not match any other member of
    /// Regular, or the class fails to compile.
    /// </summary>
    public static char handWave { get => '\uE1A7'; }
    public static char handcuffs { get => '\uE4F8'; }
    public static char hands { get => '\uF2A7'; }
    public static char handsAslInterpreting { get => '\uF2A3'; }
    public static char handsBound { get => '\uE4F9'; }
    /// <summary>
    /// handsBubbles at U+E05E is followed in value by handshakeSimpleSlash at U+E05F and
    /// handshakeSlash at U+E060, but about a dozen names separate them in the listing. Position is
    /// decided by name alone, so neighbouring code points can end up far apart.
    /// </summary>
    public static char handsBubbles { get => '\uE05E'; }
    public static char handsClapping { get => '\uE1A8'; }
    public static char handsHolding { get => '\uF4C2'; }
    public static char handsHoldingChild { get => '\uE4FA'; }
    public static char handsHoldingCircle { get => '\uE4FB'; }
    public static char handsHoldingDiamond { get => '\uF47C'; }
    public static char handsHoldingDollar { get => '\uF4C5'; }
    public static char handsHoldingHeart { get => '\uF4C3'; }
    public static char handsPraying { get => '\uF684'; }
    /// <summary>
    /// A variant's code point cannot be derived from its base name. handshake is U+F2B5, while
    /// handshakeSlash is U+E060 and handshakeSimpleSlash is U+E05F, so each variant has to be
    /// looked up and written out separately.
    /// </summary>
    public static char handshake { get => '\uF2B5'; }
    public static char handshakeAngle { get => '\uF4C4'; }
    public static char handshakeSimple { get => '\uF4C6'; }
    public static char handshakeSimpleSlash { get => '\uE05F'; }
    public static char handshakeSlash { get => '\uE060'; }
    public static char hanukiah { get => '\uF6E6'; }
    public static char hardDrive { get => '\uF0A0'; }
    /// <summary>
    /// Not every value is in the Private Use Area: U+0023 is the ASCII number sign '#'. Comparison,
    /// search and parsing code therefore treats text holding this char as an ordinary '#', unlike
    /// the icon-range values around it.
    /// </summary>
    public static char hashtag { get => '\u0023'; }
    public static char hashtagLock { get => '\uE415'; }
    public static char hatBeach { get => '\uE606'; }
    public static char hatChef { get => '\uF86B'; }
    public static char hatCowboy { get => '\uF8C0'; }
    public static char hatCowboySide { get => '\uF8C1'; }
    public static char hatSanta { get => '\uF7A7'; }
    public static char hatWinter { get => '\uF7A8'; }
    public static char hatWitch { get => '\uF6E7'; }
    public static char hatWizard { get => '\uF6E8'; }
    public static char headSide { get => '\uF6E9'; }
    public static char headSideBrain { get => '\uF808'; }
    /// <summary>
    /// Values from one numeric run need not sit together by name. U+E061 and U+E062 are here,
    /// U+E063 and U+E064 a few lines down, U+E065 and U+E066 among the house entries, and U+E067 at
    /// lungsVirus. Finding a name by code point therefore means searching the whole class.
    /// </summary>
    public static char headSideCough { get => '\uE061'; }
    public static char headSideCoughSlash { get => '\uE062'; }
    public static char headSideGear { get => '\uE611'; }
    public static char headSideGoggles { get => '\uF6EA'; }
    public static char headSideHeadphones { get => '\uF8C2'; }
    public static char headSideHeart { get => '\uE1AA'; }
    public static char headSideMask { get => '\uE063'; }
    public static char headSideMedical { get => '\uF809'; }
    public static char headSideVirus { get => '\uE064'; }
    public static char heading { get => '\uF1DC'; }
    public static char headphones { get => '\uF025'; }
    public static char headphonesSimple { get => '\uF58F'; }
    public static char headset { get => '\uF590'; }
    /// <summary>
    /// char holds one UTF-16 code unit, so a property of this type can only return a code point up
    /// to U+FFFF. Every value here fits; an icon above that limit would need a string holding a
    /// surrogate pair instead.
    /// </summary>
    public static char heart { get => '\uF004'; }
    /// <summary>
    /// Here a numeric run follows name order. heartCircleBolt through heartCircleXmark take U+E4FC
    /// to U+E501 in steps of one, crossing from E4FF to E500 between Minus and Plus. Hex order and
    /// alphabetical order agree only inside runs like this.
    /// </summary>
    public static char heartCircleBolt { get => '\uE4FC'; }
    public static char heartCircleCheck { get => '\uE4FD'; }
    public static char heartCircleExclamation { get => '\uE4FE'; }
    public static char heartCircleMinus { get => '\uE4FF'; }
    public static char heartCirclePlus { get => '\uE500'; }
    public static char heartCircleXmark { get => '\uE501'; }
    public static char heartCrack { get => '\uF7A9'; }
    public static char heartHalf { get => '\uE1AB'; }
    public static char heartHalfStroke { get => '\uE1AC'; }
    public static char heartPulse { get => '\uF21E'; }
    public static char heat { get => '\uE00C'; }
    public static char helicopter { get => '\uF533'; }
    /// <summary>
    /// helicopterSymbol (U+E502) and helmetUn (U+E503) continue the run that heartCircleXmark ended
    /// at U+E501. hexagonImage, the two hexagonVerticalNft names, hillAvalanche and hillRockslide
    /// carry it on to U+E508, with unrelated values in between.
    /// </summary>
    public static char helicopterSymbol { get => '\uE502'; }
    public static char helmetBattle { get => '\uF6EB'; }
    public static char helmetSafety { get => '\uF807'; }
    public static char helmetUn { get => '\uE503'; }
    /// <summary>
    /// Within the hexagon names, code points do not rise with the alphabet. hexagon is U+F312,
    /// hexagonMinus U+F307, hexagonPlus U+F300 and hexagonXmark U+F2EE, so sorting these entries by
    /// value would reverse much of the group.
    /// </summary>
    public static char hexagon { get => '\uF312'; }
    public static char hexagonCheck { get => '\uE416'; }
    public static char hexagonDivide { get => '\uE1AD'; }
    public static char hexagonExclamation { get => '\uE417'; }
    public static char hexagonImage { get => '\uE504'; }
    public static char hexagonMinus { get => '\uF307'; }
    public static char hexagonPlus { get => '\uF300'; }
    public static char hexagonVerticalNft { get => '\uE505'; }
    public static char hexagonVerticalNftSlanted { get => '\uE506'; }
    public static char hexagonXmark { get => '\uF2EE'; }
    public static char highDefinition { get => '\uE1AE'; }
    public static char highlighter { get => '\uF591'; }
    public static char highlighterLine { get => '\uE1AF'; }
    public static char hillAvalanche { get => '\uE507'; }
    public static char hillRockslide { get => '\uE508'; }
    public static char hippo { get => '\uF6ED'; }
    public static char hockeyMask { get => '\uF6EE'; }
    public static char hockeyPuck { get => '\uF453'; }
    public static char hockeyStickPuck { get => '\uE3AE'; }
    public static char hockeySticks { get => '\uF454'; }
    public static char hollyBerry { get => '\uF7AA'; }
    public static char honeyPot { get => '\uE418'; }
    public static char hoodCloak { get => '\uF6EF'; }
    public static char horizontalRule { get => '\uF86C'; }
    public static char horse { get => '\uF6F0'; }
    public static char horseHead { get => '\uF7AB'; }
    public static char horseSaddle { get => '\uF8C3'; }
    public static char hose { get => '\uE419'; }
    public static char hoseReel { get => '\uE41A'; }
    public static char hospital { get => '\uF0F8'; }
    public static char hospitalUser { get => '\uF80D'; }
    public static char hospitals { get => '\uF80E'; }
    public static char hotTubPerson { get => '\uF593'; }
    public static char hotdog { get => '\uF80F'; }
    public static char hotel { get => '\uF594'; }
    /// <summary>
    /// Name order can run against code point order. hourglassStart, hourglassHalf and hourglassEnd
    /// are U+F251, U+F252 and U+F253, and the plain hourglass listed before them is U+F254.
    /// hourglassClock lies elsewhere at U+E41B.
    /// </summary>
    public static char hourglass { get => '\uF254'; }
    public static char hourglassClock { get => '\uE41B'; }
    public static char hourglassEnd { get => '\uF253'; }
    public static char hourglassHalf { get => '\uF252'; }
    public static char hourglassStart { get => '\uF251'; }
    public static char house { get => '\uF015'; }
    public static char houseBlank { get => '\uE487'; }
    public static char houseBuilding { get => '\uE1B1'; }
    public static char houseChimney { get => '\uE3AF'; }
    public static char houseChimneyBlank { get => '\uE3B0'; }
    public static char houseChimneyCrack { get => '\uF6F1'; }
    public static char houseChimneyHeart { get => '\uE1B2'; }
    public static char houseChimneyMedical { get => '\uF7F2'; }
    public static char houseChimneyUser { get => '\uE065'; }
    public static char houseChimneyWindow { get => '\uE00D'; }
    /// <summary>
    /// houseCircleCheck picks up U+E509 from hillRockslide's U+E508, and the house names carry the
    /// run to U+E515 in name order. houseFire, houseFlag and the two houseFloodWater names take
    /// E50C to E50F, and houseLock takes E510. The houseMedical circle and flag names take E511 to
    /// E514, and houseTsunami takes E515. houseCrack, houseHeart, houseLaptop and houseMedical
    /// break in with unrelated values.
    /// </summary>
    public static char houseCircleCheck { get => '\uE509'; }
    public static char houseCircleExclamation { get => '\uE50A'; }
    public static char houseCircleXmark { get => '\uE50B'; }
    public static char houseCrack { get => '\uE3B1'; }
    public static char houseDay { get => '\uE00E'; }
    public static char houseFire { get => '\uE50C'; }
    public static char houseFlag { get => '\uE50D'; }
    public static char houseFloodWater { get => '\uE50E'; }
    public static char houseFloodWaterCircleArrowRight { get => '\uE50F'; }
    public static char houseHeart { get => '\uF4C9'; }
    public static char houseLaptop { get => '\uE066'; }
    public static char houseLock { get => '\uE510'; }
    public static char houseMedical { get => '\uE3B2'; }
    public static char houseMedicalCircleCheck { get => '\uE511'; }
    public static char houseMedicalCircleExclamation { get => '\uE512'; }
    public static char houseMedicalCircleXmark { get => '\uE513'; }
    public static char houseMedicalFlag { get => '\uE514'; }
    /// <summary>
    /// Neighbours can swap: houseNight (U+E010) is listed before housePersonLeave (U+E00F) because
    /// of its name. housePersonReturn then resumes at U+E011, so listing order and code point order
    /// disagree by one place here.
    /// </summary>
    public static char houseNight { get => '\uE010'; }
    public static char housePersonLeave { get => '\uE00F'; }
    public static char housePersonReturn { get => '\uE011'; }
    public static char houseSignal { get => '\uE012'; }
    public static char houseTree { get => '\uE1B3'; }
    public static char houseTsunami { get => '\uE515'; }
    public static char houseTurret { get => '\uE1B4'; }
    public static char houseUser { get => '\uE1B0'; }
    public static char houseWater { get => '\uF74F'; }
    public static char houseWindow { get => '\uE3B3'; }
    public static char hryvniaSign { get => '\uF6F2'; }
    public static char hundredPoints { get => '\uE41C'; }
    public static char hurricane { get => '\uF751'; }
    /// <summary>
    /// U+002D is the ASCII hyphen-minus, so this value equals the '-' literal and will match
    /// wherever code looks for a hyphen or minus sign. The icon-range minus glyph is the separate
    /// minus property at U+F068.
    /// </summary>
    public static char hyphen { get => '\u002D'; }
    /// <summary>
    /// The single-letter names i through o return ASCII capitals, U+0049 to U+004F. So i yields
    /// 'I', not 'i', and an equality test against a lowercase literal fails.
    /// </summary>
    public static char i { get => '\u0049'; }
    public static char iCursor { get => '\uF246'; }
    public static char iceCream { get => '\uF810'; }
    public static char iceSkate { get => '\uF7AC'; }
    public static char icicles { get => '\uF7AD'; }
    public static char icons { get => '\uF86D'; }
    public static char idBadge { get => '\uF2C1'; }
    public static char idCard { get => '\uF2C2'; }
    public static char idCardClip { get => '\uF47F'; }
    public static char igloo { get => '\uF7AE'; }
    public static char image { get => '\uF03E'; }
    public static char imageLandscape { get => '\uE1B5'; }
    public static char imagePolaroid { get => '\uF8C4'; }
    public static char imagePolaroidUser { get => '\uE1B6'; }
    public static char imagePortrait { get => '\uF3E0'; }
    public static char imageSlash { get => '\uE1B7'; }
    public static char imageUser { get => '\uE1B8'; }
    public static char images { get => '\uF302'; }
    public static char imagesUser { get => '\uE1B9'; }
    public static char inbox { get => '\uF01C'; }
    public static char inboxFull { get => '\uE1BA'; }
    public static char inboxIn { get => '\uF310'; }
    public static char inboxOut { get => '\uF311'; }
    public static char inboxes { get => '\uE1BB'; }
    public static char indent { get => '\uF03C'; }
    public static char indianRupeeSign { get => '\uE1BC'; }
    public static char industry { get => '\uF275'; }
    public static char industryWindows { get => '\uF3B3'; }
    public static char infinity { get => '\uF534'; }
    public static char info { get => '\uF129'; }
    public static char inhaler { get => '\uF5F9'; }
    public static char inputNumeric { get => '\uE1BD'; }
    public static char inputPipe { get => '\uE1BE'; }
    public static char inputText { get => '\uE1BF'; }
    public static char integral { get => '\uF667'; }
    public static char interrobang { get => '\uE5BA'; }
    public static char intersection { get => '\uF668'; }
    public static char islandTropical { get => '\uF811'; }
    public static char italic { get => '\uF033'; }
    /// <summary>
    /// j continues the letter run at U+004A, one above U+0049. k, l, m, n and o follow at U+004B to
    /// U+004F even though name order spreads them through the list.
    /// </summary>
    public static char j { get => '\u004A'; }
    public static char jackOLantern { get => '\uF30E'; }
    public static char jar { get => '\uE516'; }
    public static char jarWheat { get => '\uE517'; }
    public static char jedi { get => '\uF669'; }
    public static char jetFighter { get => '\uF0FB'; }
    public static char jetFighterUp { get => '\uE518'; }
    public static char joint { get => '\uF595'; }
    public static char joystick { get => '\uF8C5'; }
    public static char jug { get => '\uF8C6'; }
    public static char jugBottle { get => '\uE5FB'; }
    public static char jugDetergent { get => '\uE519'; }
    public static char k { get => '\u004B'; }
    public static char kaaba { get => '\uF66B'; }
    public static char kazoo { get => '\uF8C7'; }
    public static char kerning { get => '\uF86F'; }
    public static char key { get => '\uF084'; }
    public static char keySkeleton { get => '\uF6F3'; }
    public static char keySkeletonLeftRight { get => '\uE3B4'; }
    public static char keyboard { get => '\uF11C'; }
    /// <summary>
    /// A long run follows name order one step at a time: keyboardBrightness U+E1C0,
    /// keyboardBrightnessLow U+E1C1, keyboardDown U+E1C2, keyboardLeft U+E1C3 and kipSign U+E1C4.
    /// It continues through names such as lampStreet U+E1C5 and laptopArrowDown U+E1C6, with many
    /// unrelated values listed between them.
    /// </summary>
    public static char keyboardBrightness { get => '\uE1C0'; }
    public static char keyboardBrightnessLow { get => '\uE1C1'; }
    public static char keyboardDown { get => '\uE1C2'; }
    public static char keyboardLeft { get => '\uE1C3'; }
    public static char keynote { get => '\uF66C'; }
    public static char khanda { get => '\uF66D'; }
    public static char kidneys { get => '\uF5FB'; }
    public static char kipSign { get => '\uE1C4'; }
    public static char kitMedical { get => '\uF479'; }
    /// <summary>
    /// A second run spans much of the list. kitchenSet is U+E51A, landMineOn U+E51B, landmarkFlag
    /// U+E51C and laptopFile U+E51D, and the run goes on in name order through entries such as
    /// locust U+E520 and merge U+E526 to mountainSun at U+E52F.
    /// </summary>
    public static char kitchenSet { get => '\uE51A'; }
    public static char kite { get => '\uF6F4'; }
    public static char kiwiBird { get => '\uF535'; }
    public static char kiwiFruit { get => '\uE30C'; }
    public static char knife { get => '\uF2E4'; }
    public static char knifeKitchen { get => '\uF6F5'; }
    public static char l { get => '\u004C'; }
    public static char lacrosseStick { get => '\uE3B5'; }
    public static char lacrosseStickBall { get => '\uE3B6'; }
    public static char lambda { get => '\uF66E'; }
    public static char lamp { get => '\uF4CA'; }
    public static char lampDesk { get => '\uE014'; }
    public static char lampFloor { get => '\uE015'; }
    public static char lampStreet { get => '\uE1C5'; }
    public static char landMineOn { get => '\uE51B'; }
    public static char landmark { get => '\uF66F'; }
    public static char landmarkDome { get => '\uF752'; }
    public static char landmarkFlag { get => '\uE51C'; }
    public static char landmarkMagnifyingGlass { get => '\uE622'; }
    public static char language { get => '\uF1AB'; }
    public static char laptop { get => '\uF109'; }
    public static char laptopArrowDown { get => '\uE1C6'; }
    public static char laptopBinary { get => '\uE5E7'; }
    public static char laptopCode { get => '\uF5FC'; }
    public static char laptopFile { get => '\uE51D'; }
    public static char laptopMedical { get => '\uF812'; }
    public static char laptopMobile { get => '\uF87A'; }
    public static char laptopSlash { get => '\uE1C7'; }
    public static char lariSign { get => '\uE1C8'; }
    public static char lasso { get => '\uF8C8'; }
    public static char lassoSparkles { get => '\uE1C9'; }
    public static char layerGroup { get => '\uF5FD'; }
    public static char layerMinus { get => '\uF5FE'; }
    public static char layerPlus { get => '\uF5FF'; }
    public static char leaf { get => '\uF06C'; }
    public static char leafHeart { get => '\uF4CB'; }
    public static char leafMaple { get => '\uF6F6'; }
    public static char leafOak { get => '\uF6F7'; }
    public static char leafyGreen { get => '\uE41D'; }
    public static char left { get => '\uF355'; }
    public static char leftFromLine { get => '\uF348'; }
    public static char leftLong { get => '\uF30A'; }
    public static char leftLongToLine { get => '\uE41E'; }
    public static char leftRight { get => '\uF337'; }
    public static char leftToLine { get => '\uF34B'; }
    public static char lemon { get => '\uF094'; }
    /// <summary>
    /// U+003C is the ASCII '&lt;' sign, while lessThanEqual just below is an icon-range value,
    /// U+F537. When this char is written into XML or HTML, it must be escaped like any other '&lt;'
    /// character.
    /// </summary>
    public static char lessThan { get => '\u003C'; }
    public static char lessThanEqual { get => '\uF537'; }
    public static char lifeRing { get => '\uF1CD'; }
    public static char lightCeiling { get => '\uE016'; }
    public static char lightEmergency { get => '\uE41F'; }
    public static char lightEmergencyOn { get => '\uE420'; }
    public static char lightSwitch { get => '\uE017'; }
    public static char lightSwitchOff { get => '\uE018'; }
    public static char lightSwitchOn { get => '\uE019'; }
    public static char lightbulb { get => '\uF0EB'; }
    public static char lightbulbCfl { get => '\uE5A6'; }
    public static char lightbulbCflOn { get => '\uE5A7'; }
    public static char lightbulbDollar { get => '\uF670'; }
    public static char lightbulbExclamation { get => '\uF671'; }
    public static char lightbulbExclamationOn { get => '\uE1CA'; }
    public static char lightbulbGear { get => '\uE5FD'; }
    public static char lightbulbOn { get => '\uF672'; }
    public static char lightbulbSlash { get => '\uF673'; }
    public static char lighthouse { get => '\uE612'; }
    public static char lightsHoliday { get => '\uF7B2'; }
    public static char lineColumns { get => '\uF870'; }
    public static char lineHeight { get => '\uF871'; }
    public static char linesLeaning { get => '\uE51E'; }
    public static char link { get => '\uF0C1'; }
    /// <summary>
    /// linkHorizontal through linkSimpleSlash continue the E1C run from U+E1CB to U+E1CE, and
    /// listDropdown picks up U+E1CF. The plain link and linkSlash use U+F0C1 and U+F127.
    /// </summary>
    public static char linkHorizontal { get => '\uE1CB'; }
    public static char linkHorizontalSlash { get => '\uE1CC'; }
    public static char linkSimple { get => '\uE1CD'; }
    public static char linkSimpleSlash { get => '\uE1CE'; }
    public static char linkSlash { get => '\uF127'; }
    public static char lips { get => '\uF600'; }
    public static char liraSign { get => '\uF195'; }
    public static char list { get => '\uF03A'; }
    public static char listCheck { get => '\uF0AE'; }
    public static char listDropdown { get => '\uE1CF'; }
    public static char listMusic { get => '\uF8C9'; }
    public static char listOl { get => '\uF0CB'; }
    public static char listRadio { get => '\uE1D0'; }
    public static char listTimeline { get => '\uE1D1'; }
    public static char listTree { get => '\uE1D2'; }
    public static char listUl { get => '\uF0CA'; }
    public static char litecoinSign { get => '\uE1D3'; }
    public static char loader { get => '\uE1D4'; }
    public static char lobster { get => '\uE421'; }
    public static char locationArrow { get => '\uF124'; }
    public static char locationArrowUp { get => '\uE63A'; }
    public static char locationCheck { get => '\uF606'; }
    public static char locationCrosshairs { get => '\uF601'; }
    public static char locationCrosshairsSlash { get => '\uF603'; }
    public static char locationDot { get => '\uF3C5'; }
    public static char locationDotSlash { get => '\uF605'; }
    public static char locationExclamation { get => '\uF608'; }
    public static char locationMinus { get => '\uF609'; }
    public static char locationPen { get => '\uF607'; }
    public static char locationPin { get => '\uF041'; }
    public static char locationPinLock { get => '\uE51F'; }
    public static char locationPinSlash { get => '\uF60C'; }
    public static char locationPlus { get => '\uF60A'; }
    public static char locationQuestion { get => '\uF60B'; }
    public static char locationSmile { get => '\uF60D'; }
    public static char locationXmark { get => '\uF60E'; }
    /// <summary>
    /// lock is a C# keyword, so the property is declared with the verbatim prefix @ and callers
    /// must write Regular.@lock. The @ is not part of the name, so nameof and reflection report the
    /// member as lock.
    /// </summary>
    public static char @lock { get => '\uF023'; }
    public static char lockA { get => '\uE422'; }
    public static char lockHashtag { get => '\uE423'; }
    public static char lockKeyhole { get => '\uF30D'; }
    public static char lockKeyholeOpen { get => '\uF3C2'; }
    public static char lockOpen { get => '\uF3C1'; }
    public static char locust { get => '\uE520'; }
    public static char lollipop { get => '\uE424'; }
    public static char loveseat { get => '\uF4CC'; }
    public static char luchadorMask { get => '\uF455'; }
    public static char lungs { get => '\uF604'; }
    public static char lungsVirus { get => '\uE067'; }
    public static char m { get => '\u004D'; }
    public static char mace { get => '\uF6F8'; }
    public static char magnet { get => '\uF076'; }
    public static char magnifyingGlass { get => '\uF002'; }
    public static char magnifyingGlassArrowRight { get => '\uE521'; }
    /// <summary>
    /// The magnifying glass variants mix ranges. magnifyingGlassMinus is U+F010 and
    /// magnifyingGlassPlus U+F00E, while ArrowsRotate, Music, Play and Waveform take U+E65E to
    /// U+E661. musicMagnifyingGlass, further down, takes the next value, U+E662.
    /// </summary>
    public static char magnifyingGlassArrowsRotate { get => '\uE65E'; }
    public static char magnifyingGlassChart { get => '\uE522'; }
    public static char magnifyingGlassDollar { get => '\uF688'; }
    public static char magnifyingGlassLocation { get => '\uF689'; }
    public static char magnifyingGlassMinus { get => '\uF010'; }
    public static char magnifyingGlassMusic { get => '\uE65F'; }
    public static char magnifyingGlassPlay { get => '\uE660'; }
    public static char magnifyingGlassPlus { get => '\uF00E'; }
    public static char magnifyingGlassWaveform { get => '\uE661'; }
    public static char mailbox { get => '\uF813'; }
    public static char mailboxFlagUp { get => '\uE5BB'; }
    public static char manatSign { get => '\uE1D5'; }
    public static char mandolin { get => '\uF6F9'; }
    public static char mango { get => '\uE30F'; }
    public static char manhole { get => '\uE1D6'; }
    public static char map { get => '\uF279'; }
    public static char mapLocation { get => '\uF59F'; }
    public static char mapLocationDot { get => '\uF5A0'; }
    public static char mapPin { get => '\uF276'; }
    public static char marker { get => '\uF5A1'; }
    public static char mars { get => '\uF222'; }
    public static char marsAndVenus { get => '\uF224'; }
    public static char marsAndVenusBurst { get => '\uE523'; }
    public static char marsDouble { get => '\uF227'; }
    public static char marsStroke { get => '\uF229'; }
    public static char marsStrokeRight { get => '\uF22B'; }
    public static char marsStrokeUp { get => '\uF22A'; }
    public static char martiniGlass { get => '\uF57B'; }
    public static char martiniGlassCitrus { get => '\uF561'; }
    public static char martiniGlassEmpty { get => '\uF000'; }
    public static char mask { get => '\uF6FA'; }
    public static char maskFace { get => '\uE1D7'; }
    public static char maskSnorkel { get => '\uE3B7'; }
    public static char maskVentilator { get => '\uE524'; }
    public static char masksTheater { get => '\uF630'; }
    public static char mattressPillow { get => '\uE525'; }
    public static char maximize { get => '\uF31E'; }
    public static char meat { get => '\uF814'; }
    public static char medal { get => '\uF5A2'; }
    public static char megaphone { get => '\uF675'; }
    public static char melon { get => '\uE310'; }
    public static char melonSlice { get => '\uE311'; }
    public static char memo { get => '\uE1D8'; }
    public static char memoCircleCheck { get => '\uE1D9'; }
    public static char memoCircleInfo { get => '\uE49A'; }
    public static char memoPad { get => '\uE1DA'; }
    public static char memory { get => '\uF538'; }
    public static char menorah { get => '\uF676'; }
    public static char mercury { get => '\uF223'; }
    public static char merge { get => '\uE526'; }
    public static char message { get => '\uF27A'; }
    /// <summary>
    /// The message names with E1 values run one step apart in name order, from messageArrowDown at
    /// U+E1DB to messageText at U+E1E6. Names such as messageCheck (U+F4A2), messageBot (U+E3B8)
    /// and messageHeart (U+E5C9) sit among them with unrelated values. messagesQuestion continues
    /// the run at U+E1E7 and meter at U+E1E8.
    /// </summary>
    public static char messageArrowDown { get => '\uE1DB'; }
    public static char messageArrowUp { get => '\uE1DC'; }
    public static char messageArrowUpRight { get => '\uE1DD'; }
    public static char messageBot { get => '\uE3B8'; }
    public static char messageCaptions { get => '\uE1DE'; }
    public static char messageCheck { get => '\uF4A2'; }
    public static char messageCode { get => '\uE1DF'; }
    public static char messageDollar { get => '\uF650'; }
    public static char messageDots { get => '\uF4A3'; }
    public static char messageExclamation { get => '\uF4A5'; }
    public static char messageHeart { get => '\uE5C9'; }
    public static char messageImage { get => '\uE1E0'; }
    public static char messageLines { get => '\uF4A6'; }
    public static char messageMedical { get => '\uF7F4'; }
    public static char messageMiddle { get => '\uE1E1'; }
    public static char messageMiddleTop { get => '\uE1E2'; }
    public static char messageMinus { get => '\uF4A7'; }
    public static char messageMusic { get => '\uF8AF'; }
    public static char messagePen { get => '\uF4A4'; }
    public static char messagePlus { get => '\uF4A8'; }
    public static char messageQuestion { get => '\uE1E3'; }
    public static char messageQuote { get => '\uE1E4'; }
    public static char messageSlash { get => '\uF4A9'; }
    public static char messageSmile { get => '\uF4AA'; }
    public static char messageSms { get => '\uE1E5'; }
    public static char messageText { get => '\uE1E6'; }
    public static char messageXmark { get => '\uF4AB'; }
    public static char messages { get => '\uF4B6'; }
    public static char messagesDollar { get => '\uF652'; }
    public static char messagesQuestion { get => '\uE1E7'; }
    public static char meteor { get => '\uF753'; }
    public static char meter { get => '\uE1E8'; }
    public static char meterBolt { get => '\uE1E9'; }
    public static char meterDroplet { get => '\uE1EA'; }
    public static char meterFire { get => '\uE1EB'; }
    public static char microchip { get => '\uF2DB'; }
    public static char microchipAi { get => '\uE1EC'; }
    public static char microphone { get => '\uF130'; }
    public static char microphoneLines { get => '\uF3C9'; }
    public static char microphoneLinesSlash { get => '\uF539'; }
    public static char microphoneSlash { get => '\uF131'; }
    public static char microphoneStand { get => '\uF8CB'; }
    public static char microscope { get => '\uF610'; }
    public static char microwave { get => '\uE01B'; }
    public static char millSign { get => '\uE1ED'; }
    public static char minimize { get => '\uF78C'; }
    public static char minus { get => '\uF068'; }
    public static char mistletoe { get => '\uF7B4'; }
    public static char mitten { get => '\uF7B5'; }
    public static char mobile { get => '\uF3CE'; }
    public static char mobileButton { get => '\uF10B'; }
    public static char mobileNotch { get => '\uE1EE'; }
    public static char mobileRetro { get => '\uE527'; }
    public static char mobileScreen { get => '\uF3CF'; }
    public static char mobileScreenButton { get => '\uF3CD'; }
    public static char mobileSignal { get => '\uE1EF'; }
    public static char mobileSignalOut { get => '\uE1F0'; }
    public static char moneyBill { get => '\uF0D6'; }
    /// <summary>
    /// Digits sort before capital letters in ordinal order. That puts moneyBill1 (U+F3D1) and
    /// moneyBill1Wave (U+F53B) right after moneyBill and before moneyBillSimple. A new name
    /// containing a digit follows the same rule.
    /// </summary>
    public static char moneyBill1 { get => '\uF3D1'; }
    public static char moneyBill1Wave { get => '\uF53B'; }
    public static char moneyBillSimple { get => '\uE1F1'; }
    public static char moneyBillSimpleWave { get => '\uE1F2'; }
    public static char moneyBillTransfer { get => '\uE528'; }
    public static char moneyBillTrendUp { get => '\uE529'; }
    public static char moneyBillWave { get => '\uF53A'; }
    public static char moneyBillWheat { get => '\uE52A'; }
    /// <summary>
    /// A lowercase s sorts after every capital letter. That is why moneyBills and moneyBillsSimple
    /// follow moneyBillWheat instead of sitting next to moneyBill.
    /// </summary>
    public static char moneyBills { get => '\uE1F3'; }
    public static char moneyBillsSimple { get => '\uE1F4'; }
    public static char moneyCheck { get => '\uF53C'; }
    public static char moneyCheckDollar { get => '\uF53D'; }
    public static char moneyCheckDollarPen { get => '\uF873'; }
    public static char moneyCheckPen { get => '\uF872'; }
    public static char moneyFromBracket { get => '\uE312'; }
    public static char moneySimpleFromBracket { get => '\uE313'; }
    public static char monitorWaveform { get => '\uF611'; }
    public static char monkey { get => '\uF6FB'; }
    public static char monument { get => '\uF5A6'; }
    public static char moon { get => '\uF186'; }
    public static char moonCloud { get => '\uF754'; }
    public static char moonOverSun { get => '\uF74A'; }
    public static char moonStars { get => '\uF755'; }
    public static char moped { get => '\uE3B9'; }
    public static char mortarPestle { get => '\uF5A7'; }
    public static char mosque { get => '\uF678'; }
    public static char mosquito { get => '\uE52B'; }
    public static char mosquitoNet { get => '\uE52C'; }
    public static char motorcycle { get => '\uF21C'; }
    public static char mound { get => '\uE52D'; }
    public static char mountain { get => '\uF6FC'; }
    public static char mountainCity { get => '\uE52E'; }
    public static char mountainSun { get => '\uE52F'; }
    public static char mountains { get => '\uF6FD'; }
    public static char mouseField { get => '\uE5A8'; }
    public static char mp3Player { get => '\uF8CE'; }
    public static char mug { get => '\uF874'; }
    public static char mugHot { get => '\uF7B6'; }
    public static char mugMarshmallows { get => '\uF7B7'; }
    public static char mugSaucer { get => '\uF0F4'; }
    public static char mugTea { get => '\uF875'; }
    public static char mugTeaSaucer { get => '\uE1F5'; }
    public static char mushroom { get => '\uE425'; }
    public static char music { get => '\uF001'; }
    public static char musicMagnifyingGlass { get => '\uE662'; }
    public static char musicNote { get => '\uF8CF'; }
    public static char musicNoteSlash { get => '\uF8D0'; }
    public static char musicSlash { get => '\uF8D1'; }
    public static char mustache { get => '\uE5BC'; }
    public static char n { get => '\u004E'; }
    public static char nairaSign { get => '\uE1F6'; }
    public static char narwhal { get => '\uF6FE'; }
    public static char nestingDolls { get => '\uE3BA'; }
    public static char networkWired { get => '\uF6FF'; }
    public static char neuter { get => '\uF22C'; }
    public static char newspaper { get => '\uF1EA'; }
    /// <summary>
    /// nfc through nfcSlash take U+E1F7 to U+E1FC one step apart. nfcSymbol breaks the run with
    /// U+E531, and nfcTrash resumes at U+E1FD. notdef, note, noteMedical, notebook and notes then
    /// carry it on to U+E202.
    /// </summary>
    public static char nfc { get => '\uE1F7'; }
    public static char nfcLock { get => '\uE1F8'; }
    public static char nfcMagnifyingGlass { get => '\uE1F9'; }
    public static char nfcPen { get => '\uE1FA'; }
    public static char nfcSignal { get => '\uE1FB'; }
    public static char nfcSlash { get => '\uE1FC'; }
    public static char nfcSymbol { get => '\uE531'; }
    public static char nfcTrash { get => '\uE1FD'; }
    public static char nose { get => '\uE5BD'; }
    public static char notEqual { get => '\uF53E'; }
    public static char notdef { get => '\uE1FE'; }
    public static char note { get => '\uE1FF'; }
    public static char noteMedical { get => '\uE200'; }
    public static char noteSticky { get => '\uF249'; }
    public static char notebook { get => '\uE201'; }
    public static char notes { get => '\uE202'; }
    public static char notesMedical { get => '\uF481'; }
    /// <summary>
    /// o ends the letter run at U+004F. Like the other letter properties it is a plain ASCII
    /// capital, so case conversion and comparison treat it as an ordinary letter, not an icon-range
    /// value.
    /// </summary>
    public static char o { get => '\u004F'; }
    /// <summary>
    /// A new entry placed after this one keeps the ordinal order only if its name sorts after
    /// objectExclude. Otherwise it belongs at its sorted place above.
    /// </summary>
    public static char objectExclude { get => '\uE49C'; }
}

/*
 * Maps icon names to the single UTF-16 characters that an icon font uses as glyph code points,
 * exposed as read-only static properties on a static partial class. Every getter is
 * expression-bodied and returns a char literal, so there is no shared state, no required call
 * order and no failure path. Callers read a value and place it in text drawn with the matching
 * font. Most values lie in the Unicode Private Use Area, but a handful are plain ASCII characters
 * that also occur in ordinary text. Because these are properties and not constants, callers read
 * the values at run time instead of copying them in when they compile.
 */
namespace Obmerio.FontAwesome.FontIcons
{
    public static partial class Solid
    {
        public static char handSpock => '\uf259';
        public static char handWave => '\ue1a7';
        public static char handcuffs => '\ue4f8';
        public static char hands => '\uf2a7';
        public static char handsAslInterpreting => '\uf2a3';
        public static char handsBound => '\ue4f9';
        public static char handsBubbles => '\ue05e';
        public static char handsClapping => '\ue1a8';
        public static char handsHolding => '\uf4c2';
        public static char handsHoldingChild => '\ue4fa';
        public static char handsHoldingCircle => '\ue4fb';
        public static char handsHoldingDiamond => '\uf47c';
        public static char handsHoldingDollar => '\uf4c5';
        public static char handsHoldingHeart => '\uf4c3';
        public static char handsPraying => '\uf684';
        public static char handshake => '\uf2b5';
        public static char handshakeAngle => '\uf4c4';
        public static char handshakeSimple => '\uf4c6';
        public static char handshakeSimpleSlash => '\ue05f';
        public static char handshakeSlash => '\ue060';
        public static char hanukiah => '\uf6e6';
        public static char hardDrive => '\uf0a0';
        /// <summary>
        /// Unlike its neighbours, this returns ASCII '#' (U+0023) and not a private-use value. In a
        /// font that maps that code point to an icon it can show as the icon. With font fallback it
        /// appears as a normal number sign. It also matches any literal '#' when searching or
        /// comparing strings, so code that tells icons from text by a Private Use Area range check
        /// will misclassify it.
        /// </summary>
        public static char hashtag => '#';
        public static char hashtagLock => '\ue415';
        public static char hatBeach => '\ue606';
        public static char hatChef => '\uf86b';
        public static char hatCowboy => '\uf8c0';
        public static char hatCowboySide => '\uf8c1';
        public static char hatSanta => '\uf7a7';
        public static char hatWinter => '\uf7a8';
        public static char hatWitch => '\uf6e7';
        public static char hatWizard => '\uf6e8';
        public static char headSide => '\uf6e9';
        public static char headSideBrain => '\uf808';
        public static char headSideCough => '\ue061';
        public static char headSideCoughSlash => '\ue062';
        public static char headSideGear => '\ue611';
        public static char headSideGoggles => '\uf6ea';
        public static char headSideHeadphones => '\uf8c2';
        public static char headSideHeart => '\ue1aa';
        public static char headSideMask => '\ue063';
        public static char headSideMedical => '\uf809';
        public static char headSideVirus => '\ue064';
        public static char heading => '\uf1dc';
        public static char headphones => '\uf025';
        public static char headphonesSimple => '\uf58f';
        public static char headset => '\uf590';
        /// <summary>
        /// Because these are properties and not const fields, a value such as heart can't be used
        /// in a switch case label, an attribute argument or an optional-parameter default, since
        /// each of those needs a compile-time constant. In exchange, callers call the getter at run
        /// time and pick up a changed code point when this assembly is replaced, without being
        /// recompiled.
        /// </summary>
        public static char heart => '\uf004';
        public static char heartCircleBolt => '\ue4fc';
        public static char heartCircleCheck => '\ue4fd';
        public static char heartCircleExclamation => '\ue4fe';
        public static char heartCircleMinus => '\ue4ff';
        public static char heartCirclePlus => '\ue500';
        public static char heartCircleXmark => '\ue501';
        public static char heartCrack => '\uf7a9';
        public static char heartHalf => '\ue1ab';
        public static char heartHalfStroke => '\ue1ac';
        public static char heartPulse => '\uf21e';
        public static char heat => '\ue00c';
        public static char helicopter => '\uf533';
        public static char helicopterSymbol => '\ue502';
        public static char helmetBattle => '\uf6eb';
        public static char helmetSafety => '\uf807';
        public static char helmetUn => '\ue503';
        public static char hexagon => '\uf312';
        public static char hexagonCheck => '\ue416';
        public static char hexagonDivide => '\ue1ad';
        public static char hexagonExclamation => '\ue417';
        public static char hexagonImage => '\ue504';
        public static char hexagonMinus => '\uf307';
        public static char hexagonPlus => '\uf300';
        public static char hexagonVerticalNft => '\ue505';
        public static char hexagonVerticalNftSlanted => '\ue506';
        public static char hexagonXmark => '\uf2ee';
        public static char highDefinition => '\ue1ae';
        public static char highlighter => '\uf591';
        public static char highlighterLine => '\ue1af';
        public static char hillAvalanche => '\ue507';
        public static char hillRockslide => '\ue508';
        public static char hippo => '\uf6ed';
        public static char hockeyMask => '\uf6ee';
        public static char hockeyPuck => '\uf453';
        public static char hockeyStickPuck => '\ue3ae';
        public static char hockeySticks => '\uf454';
        public static char hollyBerry => '\uf7aa';
        public static char honeyPot => '\ue418';
        public static char hoodCloak => '\uf6ef';
        public static char horizontalRule => '\uf86c';
        public static char horse => '\uf6f0';
        public static char horseHead => '\uf7ab';
        public static char horseSaddle => '\uf8c3';
        public static char hose => '\ue419';
        public static char hoseReel => '\ue41a';
        public static char hospital => '\uf0f8';
        public static char hospitalUser => '\uf80d';
        public static char hospitals => '\uf80e';
        public static char hotTubPerson => '\uf593';
        public static char hotdog => '\uf80f';
        public static char hotel => '\uf594';
        public static char hourglass => '\uf254';
        public static char hourglassClock => '\ue41b';
        public static char hourglassEnd => '\uf253';
        public static char hourglassHalf => '\uf252';
        public static char hourglassStart => '\uf251';
        /// <summary>
        /// Combining an icon with text is ordinary string building. For example, $"{Solid.house}
        /// Home" yields a six-character string: U+F015, a space, then the four letters. Only the
        /// first character needs the icon font; the rest may need a text font. So the string must
        /// be split into runs, or rendered with font fallback, to show both parts correctly.
        /// </summary>
        public static char house => '\uf015';
        public static char houseBlank => '\ue487';
        public static char houseBuilding => '\ue1b1';
        public static char houseChimney => '\ue3af';
        public static char houseChimneyBlank => '\ue3b0';
        public static char houseChimneyCrack => '\uf6f1';
        public static char houseChimneyHeart => '\ue1b2';
        public static char houseChimneyMedical => '\uf7f2';
        public static char houseChimneyUser => '\ue065';
        public static char houseChimneyWindow => '\ue00d';
        public static char houseCircleCheck => '\ue509';
        public static char houseCircleExclamation => '\ue50a';
        public static char houseCircleXmark => '\ue50b';
        public static char houseCrack => '\ue3b1';
        public static char houseDay => '\ue00e';
        public static char houseFire => '\ue50c';
        public static char houseFlag => '\ue50d';
        public static char houseFloodWater => '\ue50e';
        public static char houseFloodWaterCircleArrowRight => '\ue50f';
        public static char houseHeart => '\uf4c9';
        public static char houseLaptop => '\ue066';
        public static char houseLock => '\ue510';
        public static char houseMedical => '\ue3b2';
        public static char houseMedicalCircleCheck => '\ue511';
        public static char houseMedicalCircleExclamation => '\ue512';
        public static char houseMedicalCircleXmark => '\ue513';
        public static char houseMedicalFlag => '\ue514';
        public static char houseNight => '\ue010';
        public static char housePersonLeave => '\ue00f';
        public static char housePersonReturn => '\ue011';
        public static char houseSignal => '\ue012';
        public static char houseTree => '\ue1b3';
        public static char houseTsunami => '\ue515';
        public static char houseTurret => '\ue1b4';
        public static char houseUser => '\ue1b0';
        public static char houseWater => '\uf74f';
        public static char houseWindow => '\ue3b3';
        public static char hryvniaSign => '\uf6f2';
        public static char hundredPoints => '\ue41c';
        public static char hurricane => '\uf751';
        /// <summary>
        /// Another ASCII value: U+002D hyphen-minus, the same char as a typed minus sign in C#
        /// source. String operations such as Split('-') or IndexOf('-') on text built from these
        /// icons will treat it as a separator or match it as normal punctuation.
        /// </summary>
        public static char hyphen => '-';
        /// <summary>
        /// Single-letter members return the uppercase ASCII letter, not the lowercase one. Here i
        /// gives 'I' (U+0049). The member name is lowercase while the char is uppercase, so
        /// case-insensitive comparisons or ToLower on rendered text will merge this icon with an
        /// ordinary letter I.
        /// </summary>
        public static char i => 'I';
        /// <summary>
        /// A shared name prefix means nothing for the value. i returns an ASCII letter, while
        /// iCursor returns the private-use U+F246, so no rule on the name can predict which kind of
        /// character a member holds.
        /// </summary>
        public static char iCursor => '\uf246';
        public static char iceCream => '\uf810';
        public static char iceSkate => '\uf7ac';
        public static char icicles => '\uf7ad';
        public static char icons => '\uf86d';
        public static char idBadge => '\uf2c1';
        public static char idCard => '\uf2c2';
        public static char idCardClip => '\uf47f';
        public static char igloo => '\uf7ae';
        public static char image => '\uf03e';
        public static char imageLandscape => '\ue1b5';
        public static char imagePolaroid => '\uf8c4';
        public static char imagePolaroidUser => '\ue1b6';
        public static char imagePortrait => '\uf3e0';
        public static char imageSlash => '\ue1b7';
        public static char imageUser => '\ue1b8';
        public static char images => '\uf302';
        public static char imagesUser => '\ue1b9';
        public static char inbox => '\uf01c';
        public static char inboxFull => '\ue1ba';
        public static char inboxIn => '\uf310';
        public static char inboxOut => '\uf311';
        public static char inboxes => '\ue1bb';
        public static char indent => '\uf03c';
        public static char indianRupeeSign => '\ue1bc';
        public static char industry => '\uf275';
        public static char industryWindows => '\uf3b3';
        public static char infinity => '\uf534';
        public static char info => '\uf129';
        public static char inhaler => '\uf5f9';
        public static char inputNumeric => '\ue1bd';
        public static char inputPipe => '\ue1be';
        public static char inputText => '\ue1bf';
        public static char integral => '\uf667';
        public static char interrobang => '\ue5ba';
        public static char intersection => '\uf668';
        public static char islandTropical => '\uf811';
        public static char italic => '\uf033';
        /// <summary>
        /// Same ASCII-letter pattern as i: returns 'J' (U+004A), which is indistinguishable from a
        /// typed capital J once placed in a string.
        /// </summary>
        public static char j => 'J';
        public static char jackOLantern => '\uf30e';
        public static char jar => '\ue516';
        public static char jarWheat => '\ue517';
        public static char jedi => '\uf669';
        public static char jetFighter => '\uf0fb';
        public static char jetFighterUp => '\ue518';
        public static char joint => '\uf595';
        public static char joystick => '\uf8c5';
        public static char jug => '\uf8c6';
        public static char jugBottle => '\ue5fb';
        public static char jugDetergent => '\ue519';
        /// <summary>
        /// Returns the ASCII capital 'K' (U+004B), following the single-letter pattern.
        /// </summary>
        public static char k => 'K';
        public static char kaaba => '\uf66b';
        public static char kazoo => '\uf8c7';
        public static char kerning => '\uf86f';
        public static char key => '\uf084';
        public static char keySkeleton => '\uf6f3';
        public static char keySkeletonLeftRight => '\ue3b4';
        public static char keyboard => '\uf11c';
        public static char keyboardBrightness => '\ue1c0';
        public static char keyboardBrightnessLow => '\ue1c1';
        public static char keyboardDown => '\ue1c2';
        public static char keyboardLeft => '\ue1c3';
        public static char keynote => '\uf66c';
        public static char khanda => '\uf66d';
        public static char kidneys => '\uf5fb';
        public static char kipSign => '\ue1c4';
        public static char kitMedical => '\uf479';
        public static char kitchenSet => '\ue51a';
        public static char kite => '\uf6f4';
        public static char kiwiBird => '\uf535';
        public static char kiwiFruit => '\ue30c';
        public static char knife => '\uf2e4';
        public static char knifeKitchen => '\uf6f5';
        /// <summary>
        /// Returns the ASCII capital 'L' (U+004C), following the single-letter pattern.
        /// </summary>
        public static char l => 'L';
        public static char lacrosseStick => '\ue3b5';
        public static char lacrosseStickBall => '\ue3b6';
        public static char lambda => '\uf66e';
        public static char lamp => '\uf4ca';
        public static char lampDesk => '\ue014';
        public static char lampFloor => '\ue015';
        public static char lampStreet => '\ue1c5';
        public static char landMineOn => '\ue51b';
        public static char landmark => '\uf66f';
        public static char landmarkDome => '\uf752';
        public static char landmarkFlag => '\ue51c';
        public static char landmarkMagnifyingGlass => '\ue622';
        public static char language => '\uf1ab';
        public static char laptop => '\uf109';
        public static char laptopArrowDown => '\ue1c6';
        public static char laptopBinary => '\ue5e7';
        public static char laptopCode => '\uf5fc';
        public static char laptopFile => '\ue51d';
        public static char laptopMedical => '\uf812';
        public static char laptopMobile => '\uf87a';
        public static char laptopSlash => '\ue1c7';
        public static char lariSign => '\ue1c8';
        public static char lasso => '\uf8c8';
        public static char lassoSparkles => '\ue1c9';
        public static char layerGroup => '\uf5fd';
        public static char layerMinus => '\uf5fe';
        public static char layerPlus => '\uf5ff';
        public static char leaf => '\uf06c';
        public static char leafHeart => '\uf4cb';
        public static char leafMaple => '\uf6f6';
        public static char leafOak => '\uf6f7';
        public static char leafyGreen => '\ue41d';
        /// <summary>
        /// Each direction variant, such as left, leftLong or leftToLine, is its own literal, and
        /// none is derived from another. Private-use characters default to left-to-right bidi class
        /// and are not mirrored, so a right-to-left layout keeps this glyph's orientation unless a
        /// different member is chosen.
        /// </summary>
        public static char left => '\uf355';
        public static char leftFromLine => '\uf348';
        public static char leftLong => '\uf30a';
        public static char leftLongToLine => '\ue41e';
        public static char leftRight => '\uf337';
        public static char leftToLine => '\uf34b';
        public static char lemon => '\uf094';
        /// <summary>
        /// Returns ASCII '&lt;' (U+003C). When this char is written into XML or HTML markup text,
        /// not assigned from code, it must be escaped as &amp;lt;, or the parser reads it as the
        /// start of a tag.
        /// </summary>
        public static char lessThan => '<';
        /// <summary>
        /// Only the bare comparison sign is ASCII. The combined form returns the private-use
        /// U+F537, so a '&lt;' followed by '=' in ordinary text is not equal to this icon.
        /// </summary>
        public static char lessThanEqual => '\uf537';
        public static char lifeRing => '\uf1cd';
        public static char lightCeiling => '\ue016';
        public static char lightEmergency => '\ue41f';
        public static char lightEmergencyOn => '\ue420';
        public static char lightSwitch => '\ue017';
        public static char lightSwitchOff => '\ue018';
        public static char lightSwitchOn => '\ue019';
        public static char lightbulb => '\uf0eb';
        public static char lightbulbCfl => '\ue5a6';
        public static char lightbulbCflOn => '\ue5a7';
        public static char lightbulbDollar => '\uf670';
        public static char lightbulbExclamation => '\uf671';
        public static char lightbulbExclamationOn => '\ue1ca';
        public static char lightbulbGear => '\ue5fd';
        public static char lightbulbOn => '\uf672';
        public static char lightbulbSlash => '\uf673';
        public static char lighthouse => '\ue612';
        public static char lightsHoliday => '\uf7b2';
        public static char lineColumns => '\uf870';
        public static char lineHeight => '\uf871';
        public static char linesLeaning => '\ue51e';
        public static char link => '\uf0c1';
        public static char linkHorizontal => '\ue1cb';
        public static char linkHorizontalSlash => '\ue1cc';
        public static char linkSimple => '\ue1cd';
        public static char linkSimpleSlash => '\ue1ce';
        public static char linkSlash => '\uf127';
        public static char lips => '\uf600';
        public static char liraSign => '\uf195';
        public static char list => '\uf03a';
        public static char listCheck => '\uf0ae';
        public static char listDropdown => '\ue1cf';
        public static char listMusic => '\uf8c9';
        public static char listOl => '\uf0cb';
        public static char listRadio => '\ue1d0';
        public static char listTimeline => '\ue1d1';
        public static char listTree => '\ue1d2';
        public static char listUl => '\uf0ca';
        public static char litecoinSign => '\ue1d3';
        /// <summary>
        /// Matching an icon against text is plain char equality. For example, text[0] ==
        /// Solid.loader is true only when that code unit is exactly U+E1D4, with no normalization
        /// or font lookup involved.
        /// </summary>
        public static char loader => '\ue1d4';
        public static char lobster => '\ue421';
        public static char locationArrow => '\uf124';
        public static char locationArrowUp => '\ue63a';
        public static char locationCheck => '\uf606';
        public static char locationCrosshairs => '\uf601';
        public static char locationCrosshairsSlash => '\uf603';
        public static char locationDot => '\uf3c5';
        public static char locationDotSlash => '\uf605';
        public static char locationExclamation => '\uf608';
        public static char locationMinus => '\uf609';
        public static char locationPen => '\uf607';
        public static char locationPin => '\uf041';
        public static char locationPinLock => '\ue51f';
        public static char locationPinSlash => '\uf60c';
        public static char locationPlus => '\uf60a';
        public static char locationQuestion => '\uf60b';
        public static char locationSmile => '\uf60d';
        public static char locationXmark => '\uf60e';
        /// <summary>
        /// The @ prefix lets the C# keyword lock be used as an identifier. Callers must write
        /// Solid.@lock in C#, while nameof(Solid.@lock) and reflection report the name as "lock".
        /// </summary>
        public static char @lock => '\uf023';
        /// <summary>
        /// Compound names such as lockA are not keywords, so they need no @ prefix; only a name
        /// that exactly matches a reserved word does.
        /// </summary>
        public static char lockA => '\ue422';
        public static char lockHashtag => '\ue423';
        public static char lockKeyhole => '\uf30d';
        public static char lockKeyholeOpen => '\uf3c2';
        public static char lockOpen => '\uf3c1';
        public static char locust => '\ue520';
        public static char lollipop => '\ue424';
        public static char loveseat => '\uf4cc';
        public static char luchadorMask => '\uf455';
        public static char lungs => '\uf604';
        public static char lungsVirus => '\ue067';
        /// <summary>
        /// Returns the ASCII capital 'M' (U+004D), following the single-letter pattern.
        /// </summary>
        public static char m => 'M';
        public static char mace => '\uf6f8';
        public static char magnet => '\uf076';
        public static char magnifyingGlass => '\uf002';
        public static char magnifyingGlassArrowRight => '\ue521';
        public static char magnifyingGlassArrowsRotate => '\ue65e';
        public static char magnifyingGlassChart => '\ue522';
        public static char magnifyingGlassDollar => '\uf688';
        public static char magnifyingGlassLocation => '\uf689';
        public static char magnifyingGlassMinus => '\uf010';
        public static char magnifyingGlassMusic => '\ue65f';
        public static char magnifyingGlassPlay => '\ue660';
        public static char magnifyingGlassPlus => '\uf00e';
        public static char magnifyingGlassWaveform => '\ue661';
        public static char mailbox => '\uf813';
        public static char mailboxFlagUp => '\ue5bb';
        public static char manatSign => '\ue1d5';
        public static char mandolin => '\uf6f9';
        public static char mango => '\ue30f';
        public static char manhole => '\ue1d6';
        public static char map => '\uf279';
        public static char mapLocation => '\uf59f';
        public static char mapLocationDot => '\uf5a0';
        public static char mapPin => '\uf276';
        public static char marker => '\uf5a1';
        public static char mars => '\uf222';
        public static char marsAndVenus => '\uf224';
        public static char marsAndVenusBurst => '\ue523';
        public static char marsDouble => '\uf227';
        public static char marsStroke => '\uf229';
        public static char marsStrokeRight => '\uf22b';
        public static char marsStrokeUp => '\uf22a';
        public static char martiniGlass => '\uf57b';
        public static char martiniGlassCitrus => '\uf561';
        public static char martiniGlassEmpty => '\uf000';
        public static char mask => '\uf6fa';
        public static char maskFace => '\ue1d7';
        public static char maskSnorkel => '\ue3b7';
        public static char maskVentilator => '\ue524';
        public static char masksTheater => '\uf630';
        public static char mattressPillow => '\ue525';
        public static char maximize => '\uf31e';
        public static char meat => '\uf814';
        public static char medal => '\uf5a2';
        public static char megaphone => '\uf675';
        public static char melon => '\ue310';
        public static char melonSlice => '\ue311';
        public static char memo => '\ue1d8';
        public static char memoCircleCheck => '\ue1d9';
        public static char memoCircleInfo => '\ue49a';
        public static char memoPad => '\ue1da';
        public static char memory => '\uf538';
        public static char menorah => '\uf676';
        public static char mercury => '\uf223';
        public static char merge => '\ue526';
        public static char message => '\uf27a';
        public static char messageArrowDown => '\ue1db';
        public static char messageArrowUp => '\ue1dc';
        public static char messageArrowUpRight => '\ue1dd';
        public static char messageBot => '\ue3b8';
        public static char messageCaptions => '\ue1de';
        public static char messageCheck => '\uf4a2';
        public static char messageCode => '\ue1df';
        public static char messageDollar => '\uf650';
        public static char messageDots => '\uf4a3';
        public static char messageExclamation => '\uf4a5';
        public static char messageHeart => '\ue5c9';
        public static char messageImage => '\ue1e0';
        public static char messageLines => '\uf4a6';
        public static char messageMedical => '\uf7f4';
        public static char messageMiddle => '\ue1e1';
        public static char messageMiddleTop => '\ue1e2';
        public static char messageMinus => '\uf4a7';
        public static char messageMusic => '\uf8af';
        public static char messagePen => '\uf4a4';
        public static char messagePlus => '\uf4a8';
        public static char messageQuestion => '\ue1e3';
        public static char messageQuote => '\ue1e4';
        public static char messageSlash => '\uf4a9';
        public static char messageSmile => '\uf4aa';
        public static char messageSms => '\ue1e5';
        public static char messageText => '\ue1e6';
        public static char messageXmark => '\uf4ab';
        public static char messages => '\uf4b6';
        public static char messagesDollar => '\uf652';
        public static char messagesQuestion => '\ue1e7';
        public static char meteor => '\uf753';
        public static char meter => '\ue1e8';
        public static char meterBolt => '\ue1e9';
        public static char meterDroplet => '\ue1ea';
        public static char meterFire => '\ue1eb';
        public static char microchip => '\uf2db';
        public static char microchipAi => '\ue1ec';
        public static char microphone => '\uf130';
        public static char microphoneLines => '\uf3c9';
        public static char microphoneLinesSlash => '\uf539';
        public static char microphoneSlash => '\uf131';
        public static char microphoneStand => '\uf8cb';
        public static char microscope => '\uf610';
        public static char microwave => '\ue01b';
        public static char millSign => '\ue1ed';
        public static char minimize => '\uf78c';
        public static char minus => '\uf068';
        public static char mistletoe => '\uf7b4';
        public static char mitten => '\uf7b5';
        public static char mobile => '\uf3ce';
        public static char mobileButton => '\uf10b';
        public static char mobileNotch => '\ue1ee';
        public static char mobileRetro => '\ue527';
        public static char mobileScreen => '\uf3cf';
        public static char mobileScreenButton => '\uf3cd';
        public static char mobileSignal => '\ue1ef';
        public static char mobileSignalOut => '\ue1f0';
        public static char moneyBill => '\uf0d6';
        /// <summary>
        /// Digits are allowed after the first character of a C# identifier, so names such as
        /// moneyBill1 and mp3Player can be declared directly. A name that began with a digit could
        /// not be.
        /// </summary>
        public static char moneyBill1 => '\uf3d1';
        public static char moneyBill1Wave => '\uf53b';
        public static char moneyBillSimple => '\ue1f1';
        public static char moneyBillSimpleWave => '\ue1f2';
        public static char moneyBillTransfer => '\ue528';
        public static char moneyBillTrendUp => '\ue529';
        public static char moneyBillWave => '\uf53a';
        public static char moneyBillWheat => '\ue52a';
        public static char moneyBills => '\ue1f3';
        public static char moneyBillsSimple => '\ue1f4';
        public static char moneyCheck => '\uf53c';
        public static char moneyCheckDollar => '\uf53d';
        public static char moneyCheckDollarPen => '\uf873';
        public static char moneyCheckPen => '\uf872';
        public static char moneyFromBracket => '\ue312';
        public static char moneySimpleFromBracket => '\ue313';
        public static char monitorWaveform => '\uf611';
        public static char monkey => '\uf6fb';
        public static char monument => '\uf5a6';
        /// <summary>
        /// Casting to int gives the code point directly: (int)Solid.moon is 0xF186, which is 61830.
        /// That number is the value to pass to APIs or font tools that take numeric code points.
        /// </summary>
        public static char moon => '\uf186';
        public static char moonCloud => '\uf754';
        public static char moonOverSun => '\uf74a';
        public static char moonStars => '\uf755';
        public static char moped => '\ue3b9';
        public static char mortarPestle => '\uf5a7';
        public static char mosque => '\uf678';
        public static char mosquito => '\ue52b';
        public static char mosquitoNet => '\ue52c';
        public static char motorcycle => '\uf21c';
        public static char mound => '\ue52d';
        public static char mountain => '\uf6fc';
        public static char mountainCity => '\ue52e';
        public static char mountainSun => '\ue52f';
        public static char mountains => '\uf6fd';
        public static char mouseField => '\ue5a8';
        public static char mp3Player => '\uf8ce';
        public static char mug => '\uf874';
        public static char mugHot => '\uf7b6';
        public static char mugMarshmallows => '\uf7b7';
        public static char mugSaucer => '\uf0f4';
        public static char mugTea => '\uf875';
        public static char mugTeaSaucer => '\ue1f5';
        public static char mushroom => '\ue425';
        /// <summary>
        /// A single icon char can be repeated like any char. For example, new string(Solid.music,
        /// 3) produces a three-character string of U+F001, which might be used for a rating-style
        /// row.
        /// </summary>
        public static char music => '\uf001';
        public static char musicMagnifyingGlass => '\ue662';
        public static char musicNote => '\uf8cf';
        public static char musicNoteSlash => '\uf8d0';
        public static char musicSlash => '\uf8d1';
        public static char mustache => '\ue5bc';
        /// <summary>
        /// Returns the ASCII capital 'N' (U+004E), following the single-letter pattern.
        /// </summary>
        public static char n => 'N';
        public static char nairaSign => '\ue1f6';
        public static char narwhal => '\uf6fe';
        public static char nestingDolls => '\ue3ba';
        public static char networkWired => '\uf6ff';
        public static char neuter => '\uf22c';
        public static char newspaper => '\uf1ea';
        public static char nfc => '\ue1f7';
        public static char nfcLock => '\ue1f8';
        public static char nfcMagnifyingGlass => '\ue1f9';
        public static char nfcPen => '\ue1fa';
        public static char nfcSignal => '\ue1fb';
        public static char nfcSlash => '\ue1fc';
        public static char nfcSymbol => '\ue531';
        public static char nfcTrash => '\ue1fd';
        public static char nose => '\ue5bd';
        public static char notEqual => '\uf53e';
        /// <summary>
        /// Like every member here, this is a fixed literal. Nothing checks that the loaded font
        /// actually contains a glyph for the code point, so a mismatch between these values and the
        /// font shows up only when text is rendered.
        /// </summary>
        public static char notdef => '\ue1fe';
        public static char note => '\ue1ff';
        public static char noteMedical => '\ue200';
        public static char noteSticky => '\uf249';
        public static char notebook => '\ue201';
        public static char notes => '\ue202';
        public static char notesMedical => '\uf481';
        /// <summary>
        /// Returns the ASCII capital 'O' (U+004F). It is the last single-letter member in this list
        /// and follows the same uppercase pattern.
        /// </summary>
        public static char o => 'O';
        /// <summary>
        /// None of these members offers a lookup by string. Each icon is reached only by its
        /// property name at compile time, so turning a runtime name into a char would require
        /// reflection over these public static properties.
        /// </summary>
        public static char objectExclude => '\ue49c';
    }
}

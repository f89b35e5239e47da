/*
 * Supplies named single characters for a set of icon glyphs: each member is a static, read-only
 * char property whose expression body returns one fixed literal, mostly a code point from the
 * Unicode Private Use Area, which has no standard glyph and shows as an icon only in a font that
 * assigns one. No member reads or writes shared state or calls another, so properties can be read
 * in any order and from any thread. The class is static, so it cannot be instantiated, and
 * partial, so the compiler merges this declaration with any other partial declaration of Regular
 * in the same namespace and assembly.
 */
namespace Obmerio.FontAwesome.FontIcons
{
    public static partial class Regular
    {
        public static char divide => '\uF529';
        public static char dna => '\uF471';
        public static char doNotEnter => '\uF5EC';
        public static char dog => '\uF6D3';
        public static char dogLeashed => '\uF6D4';
        /// <summary>
        /// Unlike most of its neighbours, dollarSign returns the ASCII character '$', code point
        /// 0x24 (36), not a Private Use Area escape. In a font without this icon set it still
        /// renders as an ordinary dollar sign, while the escaped members have no standard glyph to
        /// fall back on.
        /// </summary>
        public static char dollarSign => '$';
        public static char dolly => '\uF472';
        public static char dollyEmpty => '\uF473';
        /// <summary>
        /// Values jump between bands, for example dolly at 0xF473 next to dolphin at 0xE168
        /// (57704). Every escaped value in the class lies in the Private Use Area, U+E000 to U+F8FF
        /// (57344 to 63743), so each fits in one UTF-16 char without a surrogate pair.
        /// </summary>
        public static char dolphin => '\uE168';
        public static char dongSign => '\uE169';
        public static char donut => '\uE406';
        public static char doorClosed => '\uF52A';
        public static char doorOpen => '\uF52B';
        public static char dove => '\uF4BA';
        /// <summary>
        /// The down-arrow members are not numbered in sequence: down is 0xF354, downFromLine
        /// 0xF349, downLong 0xF309 and downLeft 0xE16A, so no arrow's value can be derived from
        /// another by adding an offset; each has to be read by name.
        /// </summary>
        public static char down => '\uF354';
        public static char downFromDottedLine => '\uE407';
        public static char downFromLine => '\uF349';
        public static char downLeft => '\uE16A';
        public static char downLeftAndUpRightToCenter => '\uF422';
        public static char downLong => '\uF309';
        public static char downRight => '\uE16B';
        public static char downToBracket => '\uE4E7';
        public static char downToDottedLine => '\uE408';
        public static char downToLine => '\uF34A';
        /// <summary>
        /// download is declared after downToLine even though a case-insensitive alphabetical sort
        /// puts it first ('l' before 't'), so declaration order is not a dependable alphabetical
        /// index. Nothing in the type depends on that order, because each member is resolved by
        /// name at compile time.
        /// </summary>
        public static char download => '\uF019';
        public static char dragon => '\uF6D5';
        public static char drawCircle => '\uF5ED';
        public static char drawPolygon => '\uF5EE';
        public static char drawSquare => '\uF5EF';
        public static char dreidel => '\uF792';
        public static char drone => '\uF85F';
        public static char droneFront => '\uF860';
        public static char droplet => '\uF043';
        public static char dropletDegree => '\uF748';
        public static char dropletPercent => '\uF750';
        public static char dropletSlash => '\uF5C7';
        public static char drum => '\uF569';
        public static char drumSteelpan => '\uF56A';
        public static char drumstick => '\uF6D6';
        public static char drumstickBite => '\uF6D7';
        public static char dryer => '\uF861';
        public static char dryerHeat => '\uF862';
        public static char duck => '\uF6D8';
        public static char dumbbell => '\uF44B';
        public static char dumpster => '\uF793';
        public static char dumpsterFire => '\uF794';
        public static char dungeon => '\uF6D9';
        /// <summary>
        /// The single-letter member e returns the ASCII capital 'E' (69), not an escaped code
        /// point, so text built from it stays a readable letter even without the icon font. The
        /// name is lowercase while the value is uppercase, and f, g and h follow the same pattern
        /// with 'F', 'G' and 'H' (70 to 72).
        /// </summary>
        public static char e => 'E';
        public static char ear => '\uF5F0';
        public static char earDeaf => '\uF2A4';
        public static char earListen => '\uF2A2';
        public static char earMuffs => '\uF795';
        /// <summary>
        /// earthAfrica, earthAmericas and earthAsia hold consecutive values 0xF57C, 0xF57D and
        /// 0xF57E, but earthEurope jumps to 0xF7A2 and earthOceania to 0xE47B, so neighbouring
        /// names share no arithmetic pattern.
        /// </summary>
        public static char earthAfrica => '\uF57C';
        public static char earthAmericas => '\uF57D';
        public static char earthAsia => '\uF57E';
        public static char earthEurope => '\uF7A2';
        public static char earthOceania => '\uE47B';
        public static char eclipse => '\uF749';
        public static char egg => '\uF7FB';
        public static char eggFried => '\uF7FC';
        public static char eggplant => '\uE16C';
        public static char eject => '\uF052';
        public static char elephant => '\uF6DA';
        public static char elevator => '\uE16D';
        public static char ellipsis => '\uF141';
        public static char ellipsisStroke => '\uF39B';
        public static char ellipsisStrokeVertical => '\uF39C';
        public static char ellipsisVertical => '\uF142';
        public static char emptySet => '\uF656';
        public static char engine => '\uE16E';
        public static char engineWarning => '\uF5F2';
        public static char envelope => '\uF0E0';
        public static char envelopeCircleCheck => '\uE4E8';
        public static char envelopeDot => '\uE16F';
        public static char envelopeOpen => '\uF2B6';
        public static char envelopeOpenDollar => '\uF657';
        public static char envelopeOpenText => '\uF658';
        public static char envelopes => '\uE170';
        public static char envelopesBulk => '\uF674';
        /// <summary>
        /// The lowercase name equals does not clash with object.Equals, because C# identifiers are
        /// case-sensitive. Regular.equals returns the ASCII '=' (61), and object.Equals keeps its
        /// own name and meaning.
        /// </summary>
        public static char equals => '=';
        public static char eraser => '\uF12D';
        public static char escalator => '\uE171';
        public static char ethernet => '\uF796';
        /// <summary>
        /// euroSign is escaped (0xF153) while dollarSign is the ASCII '$', so the currency members
        /// do not share one representation. Code that treats them alike cannot assume either form.
        /// </summary>
        public static char euroSign => '\uF153';
        public static char excavator => '\uE656';
        /// <summary>
        /// exclamation returns the ASCII '!' (33), and greaterThan further down returns '&gt;'
        /// (62), while their neighbours are escaped. Code that tests a character against these
        /// members cannot assume every member lies in the Private Use Area.
        /// </summary>
        public static char exclamation => '!';
        public static char expand => '\uF065';
        public static char expandWide => '\uF320';
        public static char explosion => '\uE4E9';
        public static char eye => '\uF06E';
        public static char eyeDropper => '\uF1FB';
        public static char eyeDropperFull => '\uE172';
        public static char eyeDropperHalf => '\uE173';
        public static char eyeEvil => '\uF6DB';
        public static char eyeLowVision => '\uF2A8';
        public static char eyeSlash => '\uF070';
        public static char eyes => '\uE367';
        /// <summary>
        /// f returns 'F' (70), one above e's 'E' (69). A char comparison promotes both operands to
        /// int, so Regular.e &lt; Regular.f is true, but that ordering comes from ASCII alone and
        /// says nothing about how the escaped members relate to each other.
        /// </summary>
        public static char f => 'F';
        /// <summary>
        /// The face members draw on several bands, such as 0xF1xx (faceFrown, 0xF119), 0xF5xx
        /// (faceAngry, 0xF556) and 0xE3xx to 0xE4xx (faceAngryHorns, 0xE368), interleaved in
        /// declaration order. Sorting or grouping these members by value therefore does not keep a
        /// name prefix together.
        /// </summary>
        public static char faceAngry => '\uF556';
        public static char faceAngryHorns => '\uE368';
        public static char faceAnguished => '\uE369';
        public static char faceAnxiousSweat => '\uE36A';
        public static char faceAstonished => '\uE36B';
        public static char faceAwesome => '\uE409';
        public static char faceBeamHandOverMouth => '\uE47C';
        public static char faceClouds => '\uE47D';
        public static char faceConfounded => '\uE36C';
        public static char faceConfused => '\uE36D';
        public static char faceCowboyHat => '\uE36E';
        public static char faceDiagonalMouth => '\uE47E';
        public static char faceDisappointed => '\uE36F';
        public static char faceDisguise => '\uE370';
        public static char faceDizzy => '\uF567';
        public static char faceDotted => '\uE47F';
        public static char faceDowncastSweat => '\uE371';
        public static char faceDrooling => '\uE372';
        public static char faceExhaling => '\uE480';
        public static char faceExplode => '\uE2FE';
        public static char faceExpressionless => '\uE373';
        public static char faceEyesXmarks => '\uE374';
        public static char faceFearful => '\uE375';
        public static char faceFlushed => '\uF579';
        public static char faceFrown => '\uF119';
        public static char faceFrownOpen => '\uF57A';
        public static char faceFrownSlight => '\uE376';
        public static char faceGlasses => '\uE377';
        public static char faceGrimace => '\uF57F';
        public static char faceGrin => '\uF580';
        public static char faceGrinBeam => '\uF582';
        public static char faceGrinBeamSweat => '\uF583';
        public static char faceGrinHearts => '\uF584';
        public static char faceGrinSquint => '\uF585';
        public static char faceGrinSquintTears => '\uF586';
        public static char faceGrinStars => '\uF587';
        public static char faceGrinTears => '\uF588';
        public static char faceGrinTongue => '\uF589';
        public static char faceGrinTongueSquint => '\uF58A';
        public static char faceGrinTongueWink => '\uF58B';
        /// <summary>
        /// faceGrinWide holds 0xF581, which lies between faceGrin (0xF580) and faceGrinBeam
        /// (0xF582), yet it is declared after faceGrinTongueWink. Within one prefix, declaration
        /// order and value order can differ.
        /// </summary>
        public static char faceGrinWide => '\uF581';
        public static char faceGrinWink => '\uF58C';
        public static char faceHandOverMouth => '\uE378';
        public static char faceHandPeeking => '\uE481';
        public static char faceHandYawn => '\uE379';
        public static char faceHeadBandage => '\uE37A';
        public static char faceHoldingBackTears => '\uE482';
        public static char faceHushed => '\uE37B';
        public static char faceIcicles => '\uE37C';
        public static char faceKiss => '\uF596';
        public static char faceKissBeam => '\uF597';
        public static char faceKissClosedEyes => '\uE37D';
        public static char faceKissWinkHeart => '\uF598';
        public static char faceLaugh => '\uF599';
        public static char faceLaughBeam => '\uF59A';
        public static char faceLaughSquint => '\uF59B';
        public static char faceLaughWink => '\uF59C';
        public static char faceLying => '\uE37E';
        public static char faceMask => '\uE37F';
        public static char faceMeh => '\uF11A';
        public static char faceMehBlank => '\uF5A4';
        public static char faceMelting => '\uE483';
        public static char faceMonocle => '\uE380';
        public static char faceNauseated => '\uE381';
        public static char faceNoseSteam => '\uE382';
        public static char faceParty => '\uE383';
        public static char facePensive => '\uE384';
        public static char facePersevering => '\uE385';
        public static char facePleading => '\uE386';
        public static char facePouting => '\uE387';
        public static char faceRaisedEyebrow => '\uE388';
        public static char faceRelieved => '\uE389';
        public static char faceRollingEyes => '\uF5A5';
        public static char faceSadCry => '\uF5B3';
        public static char faceSadSweat => '\uE38A';
        public static char faceSadTear => '\uF5B4';
        public static char faceSaluting => '\uE484';
        public static char faceScream => '\uE38B';
        public static char faceShush => '\uE38C';
        public static char faceSleeping => '\uE38D';
        public static char faceSleepy => '\uE38E';
        /// <summary>
        /// faceSmile (0xF118), faceFrown (0xF119) and faceMeh (0xF11A) are consecutive values
        /// although they are declared far apart. How close two values are says nothing about where
        /// their members sit in the file.
        /// </summary>
        public static char faceSmile => '\uF118';
        public static char faceSmileBeam => '\uF5B8';
        public static char faceSmileHalo => '\uE38F';
        public static char faceSmileHearts => '\uE390';
        public static char faceSmileHorns => '\uE391';
        public static char faceSmilePlus => '\uF5B9';
        public static char faceSmileRelaxed => '\uE392';
        public static char faceSmileTear => '\uE393';
        public static char faceSmileTongue => '\uE394';
        public static char faceSmileUpsideDown => '\uE395';
        public static char faceSmileWink => '\uF4DA';
        public static char faceSmilingHands => '\uE396';
        public static char faceSmirking => '\uE397';
        public static char faceSpiralEyes => '\uE485';
        public static char faceSunglasses => '\uE398';
        public static char faceSurprise => '\uF5C2';
        public static char faceSwear => '\uE399';
        public static char faceThermometer => '\uE39A';
        public static char faceThinking => '\uE39B';
        public static char faceTired => '\uF5C8';
        public static char faceTissue => '\uE39C';
        public static char faceTongueMoney => '\uE39D';
        public static char faceTongueSweat => '\uE39E';
        public static char faceUnamused => '\uE39F';
        public static char faceViewfinder => '\uE2FF';
        public static char faceVomit => '\uE3A0';
        public static char faceWeary => '\uE3A1';
        public static char faceWoozy => '\uE3A2';
        public static char faceWorried => '\uE3A3';
        public static char faceZany => '\uE3A4';
        public static char faceZipper => '\uE3A5';
        public static char falafel => '\uE40A';
        public static char family => '\uE300';
        public static char familyDress => '\uE301';
        public static char familyPants => '\uE302';
        public static char fan => '\uF863';
        public static char fanTable => '\uE004';
        public static char farm => '\uF864';
        public static char faucet => '\uE005';
        public static char faucetDrip => '\uE006';
        public static char fax => '\uF1AC';
        public static char feather => '\uF52D';
        public static char featherPointed => '\uF56B';
        public static char fence => '\uE303';
        public static char ferrisWheel => '\uE174';
        public static char ferry => '\uE4EA';
        public static char fieldHockeyStickBall => '\uF44C';
        /// <summary>
        /// The @ prefix makes file a verbatim identifier, because file is a contextual keyword in
        /// C#, the modifier for file-local types. The @ is not part of the name, so nameof and
        /// reflection report file, and callers can write Regular.@file wherever plain file would be
        /// read as the keyword.
        /// </summary>
        public static char @file => '\uF15B';
        public static char fileArrowDown => '\uF56D';
        public static char fileArrowUp => '\uF574';
        public static char fileAudio => '\uF1C7';
        public static char fileBinary => '\uE175';
        public static char fileCertificate => '\uF5F3';
        public static char fileChartColumn => '\uF659';
        public static char fileChartPie => '\uF65A';
        public static char fileCheck => '\uF316';
        public static char fileCircleCheck => '\uE5A0';
        public static char fileCircleExclamation => '\uE4EB';
        public static char fileCircleInfo => '\uE493';
        public static char fileCircleMinus => '\uE4ED';
        public static char fileCirclePlus => '\uE494';
        public static char fileCircleQuestion => '\uE4EF';
        public static char fileCircleXmark => '\uE5A1';
        public static char fileCode => '\uF1C9';
        public static char fileContract => '\uF56C';
        public static char fileCsv => '\uF6DD';
        public static char fileDashedLine => '\uF877';
        public static char fileDoc => '\uE5ED';
        public static char fileEps => '\uE644';
        public static char fileExcel => '\uF1C3';
        public static char fileExclamation => '\uF31A';
        public static char fileExport => '\uF56E';
        public static char fileGif => '\uE645';
        public static char fileHeart => '\uE176';
        public static char fileImage => '\uF1C5';
        public static char fileImport => '\uF56F';
        public static char fileInvoice => '\uF570';
        public static char fileInvoiceDollar => '\uF571';
        public static char fileJpg => '\uE646';
        public static char fileLines => '\uF15C';
        public static char fileLock => '\uE3A6';
        public static char fileMagnifyingGlass => '\uF865';
        public static char fileMedical => '\uF477';
        public static char fileMinus => '\uF318';
        public static char fileMov => '\uE647';
        public static char fileMp3 => '\uE648';
        public static char fileMp4 => '\uE649';
        public static char fileMusic => '\uF8B6';
        public static char filePdf => '\uF1C1';
        public static char filePen => '\uF31C';
        public static char filePlus => '\uF319';
        public static char filePlusMinus => '\uE177';
        public static char filePng => '\uE666';
        public static char filePowerpoint => '\uF1C4';
        public static char filePpt => '\uE64A';
        public static char filePrescription => '\uF572';
        public static char fileShield => '\uE4F0';
        public static char fileSignature => '\uF573';
        public static char fileSlash => '\uE3A7';
        public static char fileSpreadsheet => '\uF65B';
        public static char fileSvg => '\uE64B';
        public static char fileUser => '\uF65C';
        public static char fileVector => '\uE64C';
        public static char fileVideo => '\uF1C8';
        public static char fileWaveform => '\uF478';
        public static char fileWord => '\uF1C2';
        public static char fileXls => '\uE64D';
        public static char fileXmark => '\uF317';
        public static char fileXml => '\uE654';
        public static char fileZip => '\uE5EE';
        public static char fileZipper => '\uF1C6';
        /// <summary>
        /// files (0xE178) and filesMedical (0xF7FD) differ from file (0xF15B) only by a suffix. All
        /// three are plain char, so the compiler cannot catch a typo between file and files; the
        /// code still builds and returns a different character.
        /// </summary>
        public static char files => '\uE178';
        public static char filesMedical => '\uF7FD';
        public static char fill => '\uF575';
        public static char fillDrip => '\uF576';
        public static char film => '\uF008';
        public static char filmCanister => '\uF8B7';
        public static char filmSimple => '\uF3A0';
        public static char filmSlash => '\uE179';
        public static char films => '\uE17A';
        public static char filter => '\uF0B0';
        public static char filterCircleDollar => '\uF662';
        public static char filterCircleXmark => '\uE17B';
        public static char filterList => '\uE17C';
        public static char filterSlash => '\uE17D';
        public static char filters => '\uE17E';
        public static char fingerprint => '\uF577';
        public static char fire => '\uF06D';
        public static char fireBurner => '\uE4F1';
        public static char fireExtinguisher => '\uF134';
        public static char fireFlame => '\uF6DF';
        public static char fireFlameCurved => '\uF7E4';
        public static char fireFlameSimple => '\uF46A';
        public static char fireHydrant => '\uE17F';
        public static char fireSmoke => '\uF74B';
        public static char fireplace => '\uF79A';
        public static char fish => '\uF578';
        public static char fishBones => '\uE304';
        public static char fishCooked => '\uF7FE';
        public static char fishFins => '\uE4F2';
        public static char fishingRod => '\uE3A8';
        public static char flag => '\uF024';
        public static char flagCheckered => '\uF11E';
        public static char flagPennant => '\uF456';
        public static char flagSwallowtail => '\uF74C';
        public static char flagUsa => '\uF74D';
        public static char flashlight => '\uF8B8';
        public static char flask => '\uF0C3';
        public static char flaskGear => '\uE5F1';
        public static char flaskRoundPoison => '\uF6E0';
        public static char flaskRoundPotion => '\uF6E1';
        public static char flaskVial => '\uE4F3';
        public static char flatbread => '\uE40B';
        public static char flatbreadStuffed => '\uE40C';
        public static char floppyDisk => '\uF0C7';
        public static char floppyDiskCircleArrowRight => '\uE180';
        public static char floppyDiskCircleXmark => '\uE181';
        public static char floppyDiskPen => '\uE182';
        public static char floppyDisks => '\uE183';
        public static char florinSign => '\uE184';
        public static char flower => '\uF7FF';
        public static char flowerDaffodil => '\uF800';
        public static char flowerTulip => '\uF801';
        public static char flute => '\uF8B9';
        public static char fluxCapacitor => '\uF8BA';
        public static char flyingDisc => '\uE3A9';
        public static char folder => '\uF07B';
        public static char folderArrowDown => '\uE053';
        public static char folderArrowUp => '\uE054';
        public static char folderBookmark => '\uE186';
        public static char folderCheck => '\uE64E';
        public static char folderClosed => '\uE185';
        public static char folderGear => '\uE187';
        public static char folderGrid => '\uE188';
        public static char folderHeart => '\uE189';
        public static char folderImage => '\uE18A';
        public static char folderMagnifyingGlass => '\uE18B';
        public static char folderMedical => '\uE18C';
        public static char folderMinus => '\uF65D';
        public static char folderMusic => '\uE18D';
        public static char folderOpen => '\uF07C';
        public static char folderPlus => '\uF65E';
        public static char folderTree => '\uF802';
        public static char folderUser => '\uE18E';
        public static char folderXmark => '\uF65F';
        public static char folders => '\uF660';
        public static char fonduePot => '\uE40D';
        public static char font => '\uF031';
        public static char fontAwesome => '\uF2B4';
        public static char fontCase => '\uF866';
        public static char football => '\uF44E';
        public static char footballHelmet => '\uF44F';
        public static char fork => '\uF2E3';
        public static char forkKnife => '\uF2E6';
        public static char forklift => '\uF47A';
        public static char fort => '\uE486';
        public static char forward => '\uF04E';
        public static char forwardFast => '\uF050';
        public static char forwardStep => '\uF051';
        public static char frame => '\uE495';
        public static char francSign => '\uE18F';
        public static char frenchFries => '\uF803';
        public static char frog => '\uF52E';
        public static char function => '\uF661';
        public static char futbol => '\uF1E3';
        /// <summary>
        /// Joining two of these chars with + yields an int, not a string: Regular.g + Regular.h is
        /// 71 + 72 = 143. Text has to be built with string.Concat, an interpolated string or a char
        /// array passed to new string.
        /// </summary>
        public static char g => 'G';
        public static char galaxy => '\uE008';
        public static char galleryThumbnails => '\uE3AA';
        public static char gameBoard => '\uF867';
        public static char gameBoardSimple => '\uF868';
        public static char gameConsoleHandheld => '\uF8BB';
        public static char gameConsoleHandheldCrank => '\uE5B9';
        public static char gamepad => '\uF11B';
        public static char gamepadModern => '\uE5A2';
        public static char garage => '\uE009';
        public static char garageCar => '\uE00A';
        public static char garageOpen => '\uE00B';
        public static char garlic => '\uE40E';
        public static char gasPump => '\uF52F';
        public static char gasPumpSlash => '\uF5F4';
        /// <summary>
        /// gauge through gaugeMin span 0xF624 to 0xF628, and the gaugeSimple set spans 0xF629 to
        /// 0xF62D. The declared order High, Low, Max, Min does not match the value order High, Max,
        /// Low, Min: gaugeLow is 0xF627 while gaugeMax is 0xF626, so walking the members in
        /// declaration order does not walk the values in sequence.
        /// </summary>
        public static char gauge => '\uF624';
        public static char gaugeCircleBolt => '\uE496';
        public static char gaugeCircleMinus => '\uE497';
        public static char gaugeCirclePlus => '\uE498';
        public static char gaugeHigh => '\uF625';
        public static char gaugeLow => '\uF627';
        public static char gaugeMax => '\uF626';
        public static char gaugeMin => '\uF628';
        public static char gaugeSimple => '\uF629';
        public static char gaugeSimpleHigh => '\uF62A';
        public static char gaugeSimpleLow => '\uF62C';
        public static char gaugeSimpleMax => '\uF62B';
        public static char gaugeSimpleMin => '\uF62D';
        public static char gavel => '\uF0E3';
        public static char gear => '\uF013';
        public static char gearCode => '\uE5E8';
        public static char gearComplex => '\uE5E9';
        public static char gearComplexCode => '\uE5EB';
        public static char gears => '\uF085';
        public static char gem => '\uF3A5';
        public static char genderless => '\uF22D';
        public static char ghost => '\uF6E2';
        public static char gif => '\uE190';
        public static char gift => '\uF06B';
        public static char giftCard => '\uF663';
        public static char gifts => '\uF79C';
        public static char gingerbreadMan => '\uF79D';
        public static char glass => '\uF804';
        public static char glassCitrus => '\uF869';
        public static char glassEmpty => '\uE191';
        public static char glassHalf => '\uE192';
        public static char glassWater => '\uE4F4';
        public static char glassWaterDroplet => '\uE4F5';
        public static char glasses => '\uF530';
        public static char glassesRound => '\uF5F5';
        public static char globe => '\uF0AC';
        public static char globePointer => '\uE60E';
        public static char globeSnow => '\uF7A3';
        public static char globeStand => '\uF5F6';
        public static char goalNet => '\uE3AB';
        public static char golfBallTee => '\uF450';
        public static char golfClub => '\uF451';
        public static char golfFlagHole => '\uE3AC';
        public static char gopuram => '\uF664';
        public static char graduationCap => '\uF19D';
        public static char gramophone => '\uF8BD';
        public static char grapes => '\uE306';
        public static char grate => '\uE193';
        public static char grateDroplet => '\uE194';
        public static char greaterThan => '>';
        /// <summary>
        /// greaterThanEqual is escaped (0xF532), while greaterThan just above is the ASCII '&gt;'
        /// (62). A Private Use Area test (value &gt;= 0xE000 and value &lt;= 0xF8FF) accepts the
        /// first and rejects the second, though both are members of the same class.
        /// </summary>
        public static char greaterThanEqual => '\uF532';
        /// <summary>
        /// The digit in grid2, grid4 and grid5 belongs to the name only. Their values are 0xE196,
        /// 0xE198 and 0xE199, with grid2Plus at 0xE197 between them, so the digit cannot be used to
        /// compute a value. The gridRound members below follow the same layout from 0xE5DA.
        /// </summary>
        public static char grid => '\uE195';
        public static char grid2 => '\uE196';
        public static char grid2Plus => '\uE197';
        public static char grid4 => '\uE198';
        public static char grid5 => '\uE199';
        public static char gridDividers => '\uE3AD';
        public static char gridHorizontal => '\uE307';
        public static char gridRound => '\uE5DA';
        public static char gridRound2 => '\uE5DB';
        public static char gridRound2Plus => '\uE5DC';
        public static char gridRound4 => '\uE5DD';
        public static char gridRound5 => '\uE5DE';
        public static char grill => '\uE5A3';
        public static char grillFire => '\uE5A4';
        public static char grillHot => '\uE5A5';
        public static char grip => '\uF58D';
        public static char gripDots => '\uE410';
        public static char gripDotsVertical => '\uE411';
        public static char gripLines => '\uF7A4';
        public static char gripLinesVertical => '\uF7A5';
        public static char gripVertical => '\uF58E';
        public static char groupArrowsRotate => '\uE4F6';
        public static char guaraniSign => '\uE19A';
        public static char guitar => '\uF7A6';
        public static char guitarElectric => '\uF8BE';
        public static char guitars => '\uF8BF';
        public static char gun => '\uE19B';
        public static char gunSlash => '\uE19C';
        public static char gunSquirt => '\uE19D';
        /// <summary>
        /// h returns 'H' (72). The two-character names h1 to h6 that follow are escaped code
        /// points, not letters.
        /// </summary>
        public static char h => 'H';
        /// <summary>
        /// h1, h2 and h3 are consecutive (0xF313 to 0xF315, that is 62227 to 62229), so
        /// (char)(Regular.h1 + level - 1) gives the right member for levels 1 to 3. h4 is 0xF86A
        /// and h5 and h6 are 0xE412 and 0xE413, so the same formula returns the wrong characters
        /// from level 4 on; mapping every level needs an explicit table of these properties.
        /// </summary>
        public static char h1 => '\uF313';
        public static char h2 => '\uF314';
        public static char h3 => '\uF315';
        public static char h4 => '\uF86A';
        public static char h5 => '\uE412';
        public static char h6 => '\uE413';
        public static char hammer => '\uF6E3';
        public static char hammerBrush => '\uE620';
        public static char hammerCrash => '\uE414';
        public static char hammerWar => '\uF6E4';
        public static char hamsa => '\uF665';
        /// <summary>
        /// hand is 0xF256 and handBackFist sits one below it at 0xF255. handScissors, handLizard,
        /// handPointer and handPeace sit at 0xF257, 0xF258, 0xF25A and 0xF25B, so the gesture
        /// members cluster near hand in an order unrelated to their names.
        /// </summary>
        public static char hand => '\uF256';
        public static char handBackFist => '\uF255';
        /// <summary>
        /// The handBackPoint members run 0xE19E to 0xE1A2 in name order Down, Left, Ribbon, Right,
        /// Up. Here, unlike most families, alphabetical position and value rise together.
        /// </summary>
        public static char handBackPointDown => '\uE19E';
        public static char handBackPointLeft => '\uE19F';
        public static char handBackPointRibbon => '\uE1A0';
        public static char handBackPointRight => '\uE1A1';
        public static char handBackPointUp => '\uE1A2';
        public static char handDots => '\uF461';
        public static char handFingersCrossed => '\uE1A3';
        public static char handFist => '\uF6DE';
        public static char handHeart => '\uF4BC';
        public static char handHolding => '\uF4BD';
        public static char handHoldingBox => '\uF47B';
        public static char handHoldingCircleDollar => '\uE621';
        public static char handHoldingDollar => '\uF4C0';
        public static char handHoldingDroplet => '\uF4C1';
        public static char handHoldingHand => '\uE4F7';
        public static char handHoldingHeart => '\uF4BE';
        public static char handHoldingMagic => '\uF6E5';
        public static char handHoldingMedical => '\uE05C';
        public static char handHoldingSeedling => '\uF4BF';
        public static char handHoldingSkull => '\uE1A4';
        public static char handHorns => '\uE1A9';
        public static char handLizard => '\uF258';
        public static char handLove => '\uE1A5';
        public static char handMiddleFinger => '\uF806';
        public static char handPeace => '\uF25B';
        /// <summary>
        /// The four handPoint directions use 0xF0A4 to 0xF0A7 in the order Right, Left, Up, Down,
        /// not the name order used by handBackPoint. A direction therefore cannot be turned into a
        /// value by one shared offset for both sets.
        /// </summary>
        public static char handPointDown => '\uF0A7';
        public static char handPointLeft => '\uF0A5';
        public static char handPointRibbon => '\uE1A6';
        public static char handPointRight => '\uF0A4';
        public static char handPointUp => '\uF0A6';
        public static char handPointer => '\uF25A';
        public static char handScissors => '\uF257';
        /// <summary>
        /// handSparkles (0xE05D) is the last member declared here. Every property stands alone, so
        /// a new member needs only a unique name and a char literal. A name that is already
        /// declared in any declaration of Regular is a compile error.
        /// </summary>
        public static char handSparkles => '\uE05D';
    }
}

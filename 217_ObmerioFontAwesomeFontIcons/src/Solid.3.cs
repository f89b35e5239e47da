/*
 * Maps readable icon names to single UTF-16 characters: each property of the static class Solid
 * here is a read-only static property whose getter returns one fixed char literal. Callers read a
 * property, such as Solid.gear, and put that char into text drawn with a font that maps these code
 * points to icon shapes. The class has no fields and no shared state, so nothing needs setting up
 * and the properties can be read in any order. Most values lie in the Unicode Private Use Area,
 * U+E000 to U+F8FF, which has no standard glyphs. A few are plain ASCII characters that look the
 * same in any font.
 */
namespace Obmerio.FontAwesome.FontIcons
{
    public static partial class Solid
    {
        /// <summary>
        /// As a property rather than a const, the value comes from a getter call on each read, but
        /// the result never changes. Worked number: (int)Solid.divide is 0xF529, which is 15·4096 +
        /// 5·256 + 2·16 + 9 = 62761, and (char)62761 gives the same char back.
        /// </summary>
        public static char divide { get { return '\uF529'; } }
        /// <summary>
        /// Every value here fits in one 16-bit char, so a cast to int gives the full code point
        /// directly and no surrogate handling is needed; 0xF471 becomes 62833.
        /// </summary>
        public static char dna { get { return '\uF471'; } }
        public static char doNotEnter { get { return '\uF5EC'; } }
        public static char dog { get { return '\uF6D3'; } }
        public static char dogLeashed { get { return '\uF6D4'; } }
        public static char dollarSign { get { return '\u0024'; } }
        public static char dolly { get { return '\uF472'; } }
        public static char dollyEmpty { get { return '\uF473'; } }
        /// <summary>
        /// Values starting with E, like 0xE168 here, are in the Private Use Area just as the F
        /// values are, since that block runs from 0xE000 to 0xF8FF. char.IsSurrogate(Solid.dolphin)
        /// is false, and Solid.dolphin.ToString().Length is 1.
        /// </summary>
        public static char dolphin { get { return '\uE168'; } }
        public static char dongSign { get { return '\uE169'; } }
        public static char donut { get { return '\uE406'; } }
        public static char doorClosed { get { return '\uF52A'; } }
        public static char doorOpen { get { return '\uF52B'; } }
        public static char dove { get { return '\uF4BA'; } }
        /// <summary>
        /// Code points do not follow the listing order. down is 0xF354 while the next name,
        /// downFromDottedLine, is 0xE407, so one variant can't be found by adding an offset to
        /// another; each one must be read through its own property.
        /// </summary>
        public static char down { get { return '\uF354'; } }
        public static char downFromDottedLine { get { return '\uE407'; } }
        public static char downFromLine { get { return '\uF349'; } }
        public static char downLeft { get { return '\uE16A'; } }
        public static char downLeftAndUpRightToCenter { get { return '\uF422'; } }
        /// <summary>
        /// downLong is 0xF309, lower than down at 0xF354 even though it is listed later, which is
        /// another case where name order and numeric order differ.
        /// </summary>
        public static char downLong { get { return '\uF309'; } }
        public static char downRight { get { return '\uE16B'; } }
        public static char downToBracket { get { return '\uE4E7'; } }
        public static char downToDottedLine { get { return '\uE408'; } }
        public static char downToLine { get { return '\uF34A'; } }
        /// <summary>
        /// These are properties, not constants, so Solid.download can't be a case label in a switch
        /// statement; compare with == or use a pattern guard such as case var c when c ==
        /// Solid.download.
        /// </summary>
        public static char download { get { return '\uF019'; } }
        public static char dragon { get { return '\uF6D5'; } }
        public static char drawCircle { get { return '\uF5ED'; } }
        public static char drawPolygon { get { return '\uF5EE'; } }
        public static char drawSquare { get { return '\uF5EF'; } }
        public static char dreidel { get { return '\uF792'; } }
        public static char drone { get { return '\uF85F'; } }
        public static char droneFront { get { return '\uF860'; } }
        /// <summary>
        /// droplet is 0xF043 but dropletDegree is 0xF748 and dropletPercent 0xF750, so values that
        /// share a name prefix can be far apart numerically.
        /// </summary>
        public static char droplet { get { return '\uF043'; } }
        public static char dropletDegree { get { return '\uF748'; } }
        public static char dropletPercent { get { return '\uF750'; } }
        public static char dropletSlash { get { return '\uF5C7'; } }
        public static char drum { get { return '\uF569'; } }
        public static char drumSteelpan { get { return '\uF56A'; } }
        public static char drumstick { get { return '\uF6D6'; } }
        public static char drumstickBite { get { return '\uF6D7'; } }
        public static char dryer { get { return '\uF861'; } }
        public static char dryerHeat { get { return '\uF862'; } }
        public static char duck { get { return '\uF6D8'; } }
        public static char dumbbell { get { return '\uF44B'; } }
        public static char dumpster { get { return '\uF793'; } }
        public static char dumpsterFire { get { return '\uF794'; } }
        public static char dungeon { get { return '\uF6D9'; } }
        public static char e { get { return '\u0045'; } }
        public static char ear { get { return '\uF5F0'; } }
        public static char earDeaf { get { return '\uF2A4'; } }
        public static char earListen { get { return '\uF2A2'; } }
        public static char earMuffs { get { return '\uF795'; } }
        /// <summary>
        /// Four earth entries run 0xF57C, 0xF57D, 0xF57E and then jump to 0xF7A2, and earthOceania
        /// below is 0xE47B, so a run of neighbouring names is not always a run of neighbouring
        /// values.
        /// </summary>
        public static char earthAfrica { get { return '\uF57C'; } }
        public static char earthAmericas { get { return '\uF57D'; } }
        public static char earthAsia { get { return '\uF57E'; } }
        public static char earthEurope { get { return '\uF7A2'; } }
        public static char earthOceania { get { return '\uE47B'; } }
        public static char eclipse { get { return '\uF749'; } }
        public static char egg { get { return '\uF7FB'; } }
        public static char eggFried { get { return '\uF7FC'; } }
        public static char eggplant { get { return '\uE16C'; } }
        public static char eject { get { return '\uF052'; } }
        public static char elephant { get { return '\uF6DA'; } }
        public static char elevator { get { return '\uE16D'; } }
        /// <summary>
        /// ellipsis is 0xF141 and ellipsisVertical three lines below is 0xF142. Numerically they
        /// are neighbours, and the two stroke variants sit between them only in the listing.
        /// </summary>
        public static char ellipsis { get { return '\uF141'; } }
        public static char ellipsisStroke { get { return '\uF39B'; } }
        public static char ellipsisStrokeVertical { get { return '\uF39C'; } }
        public static char ellipsisVertical { get { return '\uF142'; } }
        public static char emptySet { get { return '\uF656'; } }
        public static char engine { get { return '\uE16E'; } }
        public static char engineWarning { get { return '\uF5F2'; } }
        /// <summary>
        /// Solid.envelope.ToString() gives a one-character string, and "" + Solid.envelope gives
        /// the same. new string(Solid.envelope, 3) repeats the glyph three times and has Length 3.
        /// </summary>
        public static char envelope { get { return '\uF0E0'; } }
        public static char envelopeCircleCheck { get { return '\uE4E8'; } }
        public static char envelopeDot { get { return '\uE16F'; } }
        public static char envelopeOpen { get { return '\uF2B6'; } }
        public static char envelopeOpenDollar { get { return '\uF657'; } }
        public static char envelopeOpenText { get { return '\uF658'; } }
        public static char envelopes { get { return '\uE170'; } }
        public static char envelopesBulk { get { return '\uF674'; } }
        public static char equals { get { return '\u003D'; } }
        public static char eraser { get { return '\uF12D'; } }
        public static char escalator { get { return '\uE171'; } }
        public static char ethernet { get { return '\uF796'; } }
        public static char euroSign { get { return '\uF153'; } }
        public static char excavator { get { return '\uE656'; } }
        public static char exclamation { get { return '\u0021'; } }
        public static char expand { get { return '\uF065'; } }
        public static char expandWide { get { return '\uF320'; } }
        public static char explosion { get { return '\uE4E9'; } }
        /// <summary>
        /// Because these getters are not compile-time constants, Solid.eye can't be an attribute
        /// argument or an optional parameter default. Reading it into a static readonly field gives
        /// the same value wherever the value must be stored.
        /// </summary>
        public static char eye { get { return '\uF06E'; } }
        public static char eyeDropper { get { return '\uF1FB'; } }
        public static char eyeDropperFull { get { return '\uE172'; } }
        public static char eyeDropperHalf { get { return '\uE173'; } }
        public static char eyeEvil { get { return '\uF6DB'; } }
        public static char eyeLowVision { get { return '\uF2A8'; } }
        public static char eyeSlash { get { return '\uF070'; } }
        public static char eyes { get { return '\uE367'; } }
        public static char f { get { return '\u0046'; } }
        /// <summary>
        /// char.GetUnicodeCategory(Solid.faceAngry) returns UnicodeCategory.PrivateUse, and
        /// char.IsLetter and char.IsLetterOrDigit return false for it, so text filters that keep
        /// only letters or digits remove these glyphs.
        /// </summary>
        public static char faceAngry { get { return '\uF556'; } }
        /// <summary>
        /// The face variants with E3 values form long runs in the listing, for example 0xE368,
        /// 0xE369, 0xE36A, 0xE36B, but the run breaks wherever an F-range name such as
        /// faceAwesome's neighbour faceBeamHandOverMouth at 0xE47C comes between them.
        /// </summary>
        public static char faceAngryHorns { get { return '\uE368'; } }
        public static char faceAnguished { get { return '\uE369'; } }
        public static char faceAnxiousSweat { get { return '\uE36A'; } }
        public static char faceAstonished { get { return '\uE36B'; } }
        public static char faceAwesome { get { return '\uE409'; } }
        public static char faceBeamHandOverMouth { get { return '\uE47C'; } }
        public static char faceClouds { get { return '\uE47D'; } }
        public static char faceConfounded { get { return '\uE36C'; } }
        public static char faceConfused { get { return '\uE36D'; } }
        public static char faceCowboyHat { get { return '\uE36E'; } }
        public static char faceDiagonalMouth { get { return '\uE47E'; } }
        public static char faceDisappointed { get { return '\uE36F'; } }
        public static char faceDisguise { get { return '\uE370'; } }
        public static char faceDizzy { get { return '\uF567'; } }
        public static char faceDotted { get { return '\uE47F'; } }
        public static char faceDowncastSweat { get { return '\uE371'; } }
        public static char faceDrooling { get { return '\uE372'; } }
        public static char faceExhaling { get { return '\uE480'; } }
        public static char faceExplode { get { return '\uE2FE'; } }
        public static char faceExpressionless { get { return '\uE373'; } }
        public static char faceEyesXmarks { get { return '\uE374'; } }
        public static char faceFearful { get { return '\uE375'; } }
        public static char faceFlushed { get { return '\uF579'; } }
        public static char faceFrown { get { return '\uF119'; } }
        public static char faceFrownOpen { get { return '\uF57A'; } }
        public static char faceFrownSlight { get { return '\uE376'; } }
        public static char faceGlasses { get { return '\uE377'; } }
        public static char faceGrimace { get { return '\uF57F'; } }
        public static char faceGrin { get { return '\uF580'; } }
        public static char faceGrinBeam { get { return '\uF582'; } }
        public static char faceGrinBeamSweat { get { return '\uF583'; } }
        public static char faceGrinHearts { get { return '\uF584'; } }
        public static char faceGrinSquint { get { return '\uF585'; } }
        public static char faceGrinSquintTears { get { return '\uF586'; } }
        public static char faceGrinStars { get { return '\uF587'; } }
        public static char faceGrinTears { get { return '\uF588'; } }
        public static char faceGrinTongue { get { return '\uF589'; } }
        public static char faceGrinTongueSquint { get { return '\uF58A'; } }
        public static char faceGrinTongueWink { get { return '\uF58B'; } }
        /// <summary>
        /// faceGrinWide is 0xF581, between faceGrin at 0xF580 and faceGrinBeam at 0xF582, even
        /// though it is listed after all the faceGrinTongue entries; sorting by value would move it
        /// up.
        /// </summary>
        public static char faceGrinWide { get { return '\uF581'; } }
        public static char faceGrinWink { get { return '\uF58C'; } }
        public static char faceHandOverMouth { get { return '\uE378'; } }
        public static char faceHandPeeking { get { return '\uE481'; } }
        public static char faceHandYawn { get { return '\uE379'; } }
        public static char faceHeadBandage { get { return '\uE37A'; } }
        public static char faceHoldingBackTears { get { return '\uE482'; } }
        public static char faceHushed { get { return '\uE37B'; } }
        public static char faceIcicles { get { return '\uE37C'; } }
        /// <summary>
        /// The faceKiss run is 0xF596, 0xF597, then 0xE37D for faceKissClosedEyes, then 0xF598 for
        /// faceKissWinkHeart, so one name in a family can come from a quite different range.
        /// </summary>
        public static char faceKiss { get { return '\uF596'; } }
        public static char faceKissBeam { get { return '\uF597'; } }
        public static char faceKissClosedEyes { get { return '\uE37D'; } }
        public static char faceKissWinkHeart { get { return '\uF598'; } }
        public static char faceLaugh { get { return '\uF599'; } }
        public static char faceLaughBeam { get { return '\uF59A'; } }
        public static char faceLaughSquint { get { return '\uF59B'; } }
        public static char faceLaughWink { get { return '\uF59C'; } }
        public static char faceLying { get { return '\uE37E'; } }
        public static char faceMask { get { return '\uE37F'; } }
        public static char faceMeh { get { return '\uF11A'; } }
        public static char faceMehBlank { get { return '\uF5A4'; } }
        public static char faceMelting { get { return '\uE483'; } }
        public static char faceMonocle { get { return '\uE380'; } }
        public static char faceNauseated { get { return '\uE381'; } }
        public static char faceNoseSteam { get { return '\uE382'; } }
        public static char faceParty { get { return '\uE383'; } }
        public static char facePensive { get { return '\uE384'; } }
        public static char facePersevering { get { return '\uE385'; } }
        public static char facePleading { get { return '\uE386'; } }
        public static char facePouting { get { return '\uE387'; } }
        public static char faceRaisedEyebrow { get { return '\uE388'; } }
        public static char faceRelieved { get { return '\uE389'; } }
        public static char faceRollingEyes { get { return '\uF5A5'; } }
        public static char faceSadCry { get { return '\uF5B3'; } }
        public static char faceSadSweat { get { return '\uE38A'; } }
        public static char faceSadTear { get { return '\uF5B4'; } }
        public static char faceSaluting { get { return '\uE484'; } }
        public static char faceScream { get { return '\uE38B'; } }
        public static char faceShush { get { return '\uE38C'; } }
        public static char faceSleeping { get { return '\uE38D'; } }
        public static char faceSleepy { get { return '\uE38E'; } }
        /// <summary>
        /// faceSmile is 0xF118 while faceSmileBeam is 0xF5B8 and faceSmileHalo is 0xE38F, so a
        /// shared prefix says nothing about the value.
        /// </summary>
        public static char faceSmile { get { return '\uF118'; } }
        public static char faceSmileBeam { get { return '\uF5B8'; } }
        public static char faceSmileHalo { get { return '\uE38F'; } }
        public static char faceSmileHearts { get { return '\uE390'; } }
        public static char faceSmileHorns { get { return '\uE391'; } }
        public static char faceSmilePlus { get { return '\uF5B9'; } }
        public static char faceSmileRelaxed { get { return '\uE392'; } }
        public static char faceSmileTear { get { return '\uE393'; } }
        public static char faceSmileTongue { get { return '\uE394'; } }
        public static char faceSmileUpsideDown { get { return '\uE395'; } }
        public static char faceSmileWink { get { return '\uF4DA'; } }
        public static char faceSmilingHands { get { return '\uE396'; } }
        public static char faceSmirking { get { return '\uE397'; } }
        public static char faceSpiralEyes { get { return '\uE485'; } }
        public static char faceSunglasses { get { return '\uE398'; } }
        public static char faceSurprise { get { return '\uF5C2'; } }
        public static char faceSwear { get { return '\uE399'; } }
        public static char faceThermometer { get { return '\uE39A'; } }
        public static char faceThinking { get { return '\uE39B'; } }
        public static char faceTired { get { return '\uF5C8'; } }
        public static char faceTissue { get { return '\uE39C'; } }
        public static char faceTongueMoney { get { return '\uE39D'; } }
        public static char faceTongueSweat { get { return '\uE39E'; } }
        public static char faceUnamused { get { return '\uE39F'; } }
        public static char faceViewfinder { get { return '\uE2FF'; } }
        public static char faceVomit { get { return '\uE3A0'; } }
        public static char faceWeary { get { return '\uE3A1'; } }
        public static char faceWoozy { get { return '\uE3A2'; } }
        public static char faceWorried { get { return '\uE3A3'; } }
        public static char faceZany { get { return '\uE3A4'; } }
        public static char faceZipper { get { return '\uE3A5'; } }
        public static char falafel { get { return '\uE40A'; } }
        /// <summary>
        /// The three family entries are consecutive: 0xE300, 0xE301 and 0xE302, which matches their
        /// listing order.
        /// </summary>
        public static char family { get { return '\uE300'; } }
        public static char familyDress { get { return '\uE301'; } }
        public static char familyPants { get { return '\uE302'; } }
        public static char fan { get { return '\uF863'; } }
        public static char fanTable { get { return '\uE004'; } }
        public static char farm { get { return '\uF864'; } }
        public static char faucet { get { return '\uE005'; } }
        public static char faucetDrip { get { return '\uE006'; } }
        public static char fax { get { return '\uF1AC'; } }
        public static char feather { get { return '\uF52D'; } }
        public static char featherPointed { get { return '\uF56B'; } }
        public static char fence { get { return '\uE303'; } }
        public static char ferrisWheel { get { return '\uE174'; } }
        public static char ferry { get { return '\uE4EA'; } }
        public static char fieldHockeyStickBall { get { return '\uF44C'; } }
        /// <summary>
        /// Each property returns a single char, so putting several icons side by side takes
        /// concatenation, for example string.Concat(Solid.file, Solid.fileCheck), which gives a
        /// string of Length 2.
        /// </summary>
        public static char file { get { return '\uF15B'; } }
        public static char fileArrowDown { get { return '\uF56D'; } }
        public static char fileArrowUp { get { return '\uF574'; } }
        public static char fileAudio { get { return '\uF1C7'; } }
        public static char fileBinary { get { return '\uE175'; } }
        public static char fileCertificate { get { return '\uF5F3'; } }
        public static char fileChartColumn { get { return '\uF659'; } }
        public static char fileChartPie { get { return '\uF65A'; } }
        public static char fileCheck { get { return '\uF316'; } }
        public static char fileCircleCheck { get { return '\uE5A0'; } }
        public static char fileCircleExclamation { get { return '\uE4EB'; } }
        public static char fileCircleInfo { get { return '\uE493'; } }
        public static char fileCircleMinus { get { return '\uE4ED'; } }
        public static char fileCirclePlus { get { return '\uE494'; } }
        public static char fileCircleQuestion { get { return '\uE4EF'; } }
        public static char fileCircleXmark { get { return '\uE5A1'; } }
        public static char fileCode { get { return '\uF1C9'; } }
        public static char fileContract { get { return '\uF56C'; } }
        public static char fileCsv { get { return '\uF6DD'; } }
        public static char fileDashedLine { get { return '\uF877'; } }
        public static char fileDoc { get { return '\uE5ED'; } }
        public static char fileEps { get { return '\uE644'; } }
        public static char fileExcel { get { return '\uF1C3'; } }
        public static char fileExclamation { get { return '\uF31A'; } }
        public static char fileExport { get { return '\uF56E'; } }
        public static char fileGif { get { return '\uE645'; } }
        public static char fileHeart { get { return '\uE176'; } }
        public static char fileImage { get { return '\uF1C5'; } }
        public static char fileImport { get { return '\uF56F'; } }
        public static char fileInvoice { get { return '\uF570'; } }
        public static char fileInvoiceDollar { get { return '\uF571'; } }
        /// <summary>
        /// Because each icon is one char, text.IndexOf(Solid.fileJpg) or
        /// text.Contains(Solid.fileJpg) finds the glyph with plain ordinal char matching; 0xE646
        /// has no case form that would affect the comparison.
        /// </summary>
        public static char fileJpg { get { return '\uE646'; } }
        public static char fileLines { get { return '\uF15C'; } }
        public static char fileLock { get { return '\uE3A6'; } }
        public static char fileMagnifyingGlass { get { return '\uF865'; } }
        public static char fileMedical { get { return '\uF477'; } }
        public static char fileMinus { get { return '\uF318'; } }
        public static char fileMov { get { return '\uE647'; } }
        public static char fileMp3 { get { return '\uE648'; } }
        public static char fileMp4 { get { return '\uE649'; } }
        public static char fileMusic { get { return '\uF8B6'; } }
        public static char filePdf { get { return '\uF1C1'; } }
        public static char filePen { get { return '\uF31C'; } }
        public static char filePlus { get { return '\uF319'; } }
        public static char filePlusMinus { get { return '\uE177'; } }
        public static char filePng { get { return '\uE666'; } }
        public static char filePowerpoint { get { return '\uF1C4'; } }
        public static char filePpt { get { return '\uE64A'; } }
        public static char filePrescription { get { return '\uF572'; } }
        public static char fileShield { get { return '\uE4F0'; } }
        public static char fileSignature { get { return '\uF573'; } }
        public static char fileSlash { get { return '\uE3A7'; } }
        public static char fileSpreadsheet { get { return '\uF65B'; } }
        public static char fileSvg { get { return '\uE64B'; } }
        public static char fileUser { get { return '\uF65C'; } }
        public static char fileVector { get { return '\uE64C'; } }
        public static char fileVideo { get { return '\uF1C8'; } }
        public static char fileWaveform { get { return '\uF478'; } }
        public static char fileWord { get { return '\uF1C2'; } }
        public static char fileXls { get { return '\uE64D'; } }
        public static char fileXmark { get { return '\uF317'; } }
        public static char fileXml { get { return '\uE654'; } }
        public static char fileZip { get { return '\uE5EE'; } }
        public static char fileZipper { get { return '\uF1C6'; } }
        /// <summary>
        /// The plural files is 0xE178, a separate value from file at 0xF15B. Plural names, like
        /// filesMedical, films and filters, each have their own value.
        /// </summary>
        public static char files { get { return '\uE178'; } }
        public static char filesMedical { get { return '\uF7FD'; } }
        public static char fill { get { return '\uF575'; } }
        public static char fillDrip { get { return '\uF576'; } }
        public static char film { get { return '\uF008'; } }
        public static char filmCanister { get { return '\uF8B7'; } }
        public static char filmSimple { get { return '\uF3A0'; } }
        public static char filmSlash { get { return '\uE179'; } }
        public static char films { get { return '\uE17A'; } }
        public static char filter { get { return '\uF0B0'; } }
        public static char filterCircleDollar { get { return '\uF662'; } }
        public static char filterCircleXmark { get { return '\uE17B'; } }
        public static char filterList { get { return '\uE17C'; } }
        public static char filterSlash { get { return '\uE17D'; } }
        public static char filters { get { return '\uE17E'; } }
        public static char fingerprint { get { return '\uF577'; } }
        public static char fire { get { return '\uF06D'; } }
        public static char fireBurner { get { return '\uE4F1'; } }
        public static char fireExtinguisher { get { return '\uF134'; } }
        public static char fireFlame { get { return '\uF6DF'; } }
        public static char fireFlameCurved { get { return '\uF7E4'; } }
        public static char fireFlameSimple { get { return '\uF46A'; } }
        public static char fireHydrant { get { return '\uE17F'; } }
        public static char fireSmoke { get { return '\uF74B'; } }
        public static char fireplace { get { return '\uF79A'; } }
        public static char fish { get { return '\uF578'; } }
        public static char fishBones { get { return '\uE304'; } }
        public static char fishCooked { get { return '\uF7FE'; } }
        public static char fishFins { get { return '\uE4F2'; } }
        public static char fishingRod { get { return '\uE3A8'; } }
        public static char flag { get { return '\uF024'; } }
        public static char flagCheckered { get { return '\uF11E'; } }
        public static char flagPennant { get { return '\uF456'; } }
        public static char flagSwallowtail { get { return '\uF74C'; } }
        public static char flagUsa { get { return '\uF74D'; } }
        public static char flashlight { get { return '\uF8B8'; } }
        public static char flask { get { return '\uF0C3'; } }
        public static char flaskGear { get { return '\uE5F1'; } }
        public static char flaskRoundPoison { get { return '\uF6E0'; } }
        public static char flaskRoundPotion { get { return '\uF6E1'; } }
        public static char flaskVial { get { return '\uE4F3'; } }
        public static char flatbread { get { return '\uE40B'; } }
        public static char flatbreadStuffed { get { return '\uE40C'; } }
        /// <summary>
        /// In UTF-8 every value from 0xE000 to 0xF8FF takes three bytes. Worked example: 0xF0C7
        /// splits into the bits 1111, 000011 and 000111, which gives the bytes EF 83 87.
        /// Encoding.UTF8.GetBytes(Solid.floppyDisk.ToString()).Length is 3, while the ASCII entries
        /// take one byte.
        /// </summary>
        public static char floppyDisk { get { return '\uF0C7'; } }
        public static char floppyDiskCircleArrowRight { get { return '\uE180'; } }
        public static char floppyDiskCircleXmark { get { return '\uE181'; } }
        public static char floppyDiskPen { get { return '\uE182'; } }
        public static char floppyDisks { get { return '\uE183'; } }
        public static char florinSign { get { return '\uE184'; } }
        public static char flower { get { return '\uF7FF'; } }
        public static char flowerDaffodil { get { return '\uF800'; } }
        public static char flowerTulip { get { return '\uF801'; } }
        public static char flute { get { return '\uF8B9'; } }
        public static char fluxCapacitor { get { return '\uF8BA'; } }
        public static char flyingDisc { get { return '\uE3A9'; } }
        /// <summary>
        /// folderClosed is 0xE185 and folderBookmark is 0xE186, so folderClosed is numerically
        /// lower, yet folderCheck at 0xE64E is listed between folderBookmark and folderClosed.
        /// </summary>
        public static char folder { get { return '\uF07B'; } }
        public static char folderArrowDown { get { return '\uE053'; } }
        public static char folderArrowUp { get { return '\uE054'; } }
        public static char folderBookmark { get { return '\uE186'; } }
        public static char folderCheck { get { return '\uE64E'; } }
        public static char folderClosed { get { return '\uE185'; } }
        public static char folderGear { get { return '\uE187'; } }
        public static char folderGrid { get { return '\uE188'; } }
        public static char folderHeart { get { return '\uE189'; } }
        public static char folderImage { get { return '\uE18A'; } }
        public static char folderMagnifyingGlass { get { return '\uE18B'; } }
        public static char folderMedical { get { return '\uE18C'; } }
        public static char folderMinus { get { return '\uF65D'; } }
        public static char folderMusic { get { return '\uE18D'; } }
        public static char folderOpen { get { return '\uF07C'; } }
        public static char folderPlus { get { return '\uF65E'; } }
        public static char folderTree { get { return '\uF802'; } }
        public static char folderUser { get { return '\uE18E'; } }
        public static char folderXmark { get { return '\uF65F'; } }
        public static char folders { get { return '\uF660'; } }
        public static char fonduePot { get { return '\uE40D'; } }
        /// <summary>
        /// font returns 0xF031. Like the other Private Use values, it has no standard shape, so
        /// what appears depends entirely on the font applied to the text.
        /// </summary>
        public static char font { get { return '\uF031'; } }
        public static char fontAwesome { get { return '\uF2B4'; } }
        public static char fontCase { get { return '\uF866'; } }
        public static char football { get { return '\uF44E'; } }
        public static char footballHelmet { get { return '\uF44F'; } }
        public static char fork { get { return '\uF2E3'; } }
        public static char forkKnife { get { return '\uF2E6'; } }
        public static char forklift { get { return '\uF47A'; } }
        public static char fort { get { return '\uE486'; } }
        public static char forward { get { return '\uF04E'; } }
        public static char forwardFast { get { return '\uF050'; } }
        public static char forwardStep { get { return '\uF051'; } }
        public static char frame { get { return '\uE495'; } }
        public static char francSign { get { return '\uE18F'; } }
        public static char frenchFries { get { return '\uF803'; } }
        public static char frog { get { return '\uF52E'; } }
        public static char function { get { return '\uF661'; } }
        public static char futbol { get { return '\uF1E3'; } }
        public static char g { get { return '\u0047'; } }
        public static char galaxy { get { return '\uE008'; } }
        public static char galleryThumbnails { get { return '\uE3AA'; } }
        public static char gameBoard { get { return '\uF867'; } }
        public static char gameBoardSimple { get { return '\uF868'; } }
        public static char gameConsoleHandheld { get { return '\uF8BB'; } }
        public static char gameConsoleHandheldCrank { get { return '\uE5B9'; } }
        public static char gamepad { get { return '\uF11B'; } }
        public static char gamepadModern { get { return '\uE5A2'; } }
        public static char garage { get { return '\uE009'; } }
        public static char garageCar { get { return '\uE00A'; } }
        public static char garageOpen { get { return '\uE00B'; } }
        public static char garlic { get { return '\uE40E'; } }
        public static char gasPump { get { return '\uF52F'; } }
        public static char gasPumpSlash { get { return '\uF5F4'; } }
        /// <summary>
        /// The gauge values are not ordered by name: gaugeHigh is 0xF625, gaugeMax 0xF626, gaugeLow
        /// 0xF627 and gaugeMin 0xF628, so High, Max, Low, Min is the numeric order.
        /// </summary>
        public static char gauge { get { return '\uF624'; } }
        public static char gaugeCircleBolt { get { return '\uE496'; } }
        public static char gaugeCircleMinus { get { return '\uE497'; } }
        public static char gaugeCirclePlus { get { return '\uE498'; } }
        public static char gaugeHigh { get { return '\uF625'; } }
        public static char gaugeLow { get { return '\uF627'; } }
        public static char gaugeMax { get { return '\uF626'; } }
        public static char gaugeMin { get { return '\uF628'; } }
        public static char gaugeSimple { get { return '\uF629'; } }
        public static char gaugeSimpleHigh { get { return '\uF62A'; } }
        public static char gaugeSimpleLow { get { return '\uF62C'; } }
        public static char gaugeSimpleMax { get { return '\uF62B'; } }
        public static char gaugeSimpleMin { get { return '\uF62D'; } }
        public static char gavel { get { return '\uF0E3'; } }
        /// <summary>
        /// The gear family mixes ranges: gear is 0xF013 and gears is 0xF085, while gearCode,
        /// gearComplex and gearComplexCode are 0xE5E8, 0xE5E9 and 0xE5EB, skipping 0xE5EA.
        /// </summary>
        public static char gear { get { return '\uF013'; } }
        public static char gearCode { get { return '\uE5E8'; } }
        public static char gearComplex { get { return '\uE5E9'; } }
        public static char gearComplexCode { get { return '\uE5EB'; } }
        public static char gears { get { return '\uF085'; } }
        public static char gem { get { return '\uF3A5'; } }
        public static char genderless { get { return '\uF22D'; } }
        public static char ghost { get { return '\uF6E2'; } }
        public static char gif { get { return '\uE190'; } }
        public static char gift { get { return '\uF06B'; } }
        public static char giftCard { get { return '\uF663'; } }
        public static char gifts { get { return '\uF79C'; } }
        public static char gingerbreadMan { get { return '\uF79D'; } }
        public static char glass { get { return '\uF804'; } }
        public static char glassCitrus { get { return '\uF869'; } }
        public static char glassEmpty { get { return '\uE191'; } }
        public static char glassHalf { get { return '\uE192'; } }
        public static char glassWater { get { return '\uE4F4'; } }
        public static char glassWaterDroplet { get { return '\uE4F5'; } }
        public static char glasses { get { return '\uF530'; } }
        public static char glassesRound { get { return '\uF5F5'; } }
        public static char globe { get { return '\uF0AC'; } }
        public static char globePointer { get { return '\uE60E'; } }
        public static char globeSnow { get { return '\uF7A3'; } }
        public static char globeStand { get { return '\uF5F6'; } }
        public static char goalNet { get { return '\uE3AB'; } }
        public static char golfBallTee { get { return '\uF450'; } }
        public static char golfClub { get { return '\uF451'; } }
        public static char golfFlagHole { get { return '\uE3AC'; } }
        public static char gopuram { get { return '\uF664'; } }
        public static char graduationCap { get { return '\uF19D'; } }
        public static char gramophone { get { return '\uF8BD'; } }
        public static char grapes { get { return '\uE306'; } }
        public static char grate { get { return '\uE193'; } }
        public static char grateDroplet { get { return '\uE194'; } }
        public static char greaterThan { get { return '\u003E'; } }
        public static char greaterThanEqual { get { return '\uF532'; } }
        public static char grid { get { return '\uE195'; } }
        /// <summary>
        /// Digits can appear in names after the first letter, as in grid2 and grid2Plus. Their
        /// values, 0xE196 and 0xE197, follow grid at 0xE195.
        /// </summary>
        public static char grid2 { get { return '\uE196'; } }
        public static char grid2Plus { get { return '\uE197'; } }
        public static char grid4 { get { return '\uE198'; } }
        public static char grid5 { get { return '\uE199'; } }
        public static char gridDividers { get { return '\uE3AD'; } }
        public static char gridHorizontal { get { return '\uE307'; } }
        public static char gridRound { get { return '\uE5DA'; } }
        public static char gridRound2 { get { return '\uE5DB'; } }
        public static char gridRound2Plus { get { return '\uE5DC'; } }
        public static char gridRound4 { get { return '\uE5DD'; } }
        public static char gridRound5 { get { return '\uE5DE'; } }
        public static char grill { get { return '\uE5A3'; } }
        public static char grillFire { get { return '\uE5A4'; } }
        public static char grillHot { get { return '\uE5A5'; } }
        public static char grip { get { return '\uF58D'; } }
        public static char gripDots { get { return '\uE410'; } }
        public static char gripDotsVertical { get { return '\uE411'; } }
        public static char gripLines { get { return '\uF7A4'; } }
        public static char gripLinesVertical { get { return '\uF7A5'; } }
        public static char gripVertical { get { return '\uF58E'; } }
        public static char groupArrowsRotate { get { return '\uE4F6'; } }
        public static char guaraniSign { get { return '\uE19A'; } }
        public static char guitar { get { return '\uF7A6'; } }
        public static char guitarElectric { get { return '\uF8BE'; } }
        public static char guitars { get { return '\uF8BF'; } }
        public static char gun { get { return '\uE19B'; } }
        public static char gunSlash { get { return '\uE19C'; } }
        public static char gunSquirt { get { return '\uE19D'; } }
        public static char h { get { return '\u0048'; } }
        /// <summary>
        /// h1 to h6 are 0xF313, 0xF314, 0xF315, then 0xF86A, 0xE412 and 0xE413, so only the first
        /// three and the last two are consecutive.
        /// </summary>
        public static char h1 { get { return '\uF313'; } }
        public static char h2 { get { return '\uF314'; } }
        public static char h3 { get { return '\uF315'; } }
        public static char h4 { get { return '\uF86A'; } }
        public static char h5 { get { return '\uE412'; } }
        public static char h6 { get { return '\uE413'; } }
        public static char hammer { get { return '\uF6E3'; } }
        public static char hammerBrush { get { return '\uE620'; } }
        public static char hammerCrash { get { return '\uE414'; } }
        public static char hammerWar { get { return '\uF6E4'; } }
        public static char hamsa { get { return '\uF665'; } }
        /// <summary>
        /// hand is 0xF256 and handBackFist is 0xF255, one lower, while the handBack point entries
        /// below form a run from 0xE19E to 0xE1A2.
        /// </summary>
        public static char hand { get { return '\uF256'; } }
        public static char handBackFist { get { return '\uF255'; } }
        public static char handBackPointDown { get { return '\uE19E'; } }
        public static char handBackPointLeft { get { return '\uE19F'; } }
        public static char handBackPointRibbon { get { return '\uE1A0'; } }
        public static char handBackPointRight { get { return '\uE1A1'; } }
        public static char handBackPointUp { get { return '\uE1A2'; } }
        public static char handDots { get { return '\uF461'; } }
        public static char handFingersCrossed { get { return '\uE1A3'; } }
        public static char handFist { get { return '\uF6DE'; } }
        public static char handHeart { get { return '\uF4BC'; } }
        public static char handHolding { get { return '\uF4BD'; } }
        public static char handHoldingBox { get { return '\uF47B'; } }
        public static char handHoldingCircleDollar { get { return '\uE621'; } }
        public static char handHoldingDollar { get { return '\uF4C0'; } }
        public static char handHoldingDroplet { get { return '\uF4C1'; } }
        public static char handHoldingHand { get { return '\uE4F7'; } }
        public static char handHoldingHeart { get { return '\uF4BE'; } }
        public static char handHoldingMagic { get { return '\uF6E5'; } }
        public static char handHoldingMedical { get { return '\uE05C'; } }
        public static char handHoldingSeedling { get { return '\uF4BF'; } }
        public static char handHoldingSkull { get { return '\uE1A4'; } }
        public static char handHorns { get { return '\uE1A9'; } }
        public static char handLizard { get { return '\uF258'; } }
        public static char handLove { get { return '\uE1A5'; } }
        public static char handMiddleFinger { get { return '\uF806'; } }
        public static char handPeace { get { return '\uF25B'; } }
        /// <summary>
        /// The four handPoint directions share 0xF0A4 to 0xF0A7, but their numeric order is Right,
        /// Left, Up, Down, while the listing shows Down, Left, Right, Up.
        /// </summary>
        public static char handPointDown { get { return '\uF0A7'; } }
        public static char handPointLeft { get { return '\uF0A5'; } }
        public static char handPointRibbon { get { return '\uE1A6'; } }
        public static char handPointRight { get { return '\uF0A4'; } }
        public static char handPointUp { get { return '\uF0A6'; } }
        public static char handPointer { get { return '\uF25A'; } }
        public static char handScissors { get { return '\uF257'; } }
        /// <summary>
        /// handSparkles is 0xE05D, close to handHoldingMedical at 0xE05C, and is the last entry in
        /// this listing.
        /// </summary>
        public static char handSparkles { get { return '\uE05D'; } }
    }
}

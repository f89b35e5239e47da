/*
 * Maps icon names to fixed char values so callers can put an icon glyph into text by name instead
 * of by raw code point. The static class Regular exposes one read-only static property per icon,
 * and each getter is an expression-bodied accessor that returns a char literal. There is no field,
 * no shared state and no call order to respect. A caller reads a property such as Regular.pen and
 * places the char in text drawn with a font that defines that code point; the char carries no
 * style or size. Members appear in ordinal order of their names, and a new entry should be placed
 * by that rule.
 */
namespace Obmerio.FontAwesome.FontIcons;

public static partial class Regular
{
    public static char objectGroup { get => '\uf247'; }

    /// <summary>
    /// Values do not follow the order of names: objectIntersect is U+E49D while objectGroup just
    /// above is U+F247. A code point can't be worked out from a member's position or name and has
    /// to be copied exactly.
    /// </summary>
    public static char objectIntersect { get => '\ue49d'; }

    public static char objectSubtract { get => '\ue49e'; }

    public static char objectUngroup { get => '\uf248'; }

    public static char objectUnion { get => '\ue49f'; }

    public static char objectsAlignBottom { get => '\ue3bb'; }

    public static char objectsAlignCenterHorizontal { get => '\ue3bc'; }

    public static char objectsAlignCenterVertical { get => '\ue3bd'; }

    public static char objectsAlignLeft { get => '\ue3be'; }

    public static char objectsAlignRight { get => '\ue3bf'; }

    public static char objectsAlignTop { get => '\ue3c0'; }

    public static char objectsColumn { get => '\ue3c1'; }

    /// <summary>
    /// These are properties, not const fields, so they can't be used as case labels, attribute
    /// arguments or default parameter values. Compare with == or use a pattern guard instead, for
    /// example case var c when c == Regular.octagon:.
    /// </summary>
    public static char octagon { get => '\uf306'; }

    public static char octagonCheck { get => '\ue426'; }

    public static char octagonDivide { get => '\ue203'; }

    public static char octagonExclamation { get => '\ue204'; }

    public static char octagonMinus { get => '\uf308'; }

    public static char octagonPlus { get => '\uf301'; }

    public static char octagonXmark { get => '\uf2f0'; }

    public static char oilCan { get => '\uf613'; }

    public static char oilCanDrip { get => '\ue205'; }

    public static char oilTemperature { get => '\uf614'; }

    /// <summary>
    /// Each literal has four hex digits, so each value is one UTF-16 code unit in the Basic
    /// Multilingual Plane and fits in a char. An icon above U+FFFF could not be returned this way;
    /// it would need a string holding a surrogate pair.
    /// </summary>
    public static char oilWell { get => '\ue532'; }

    public static char olive { get => '\ue316'; }

    public static char oliveBranch { get => '\ue317'; }

    /// <summary>
    /// The getter evaluates its literal on every read, so om always returns U+F679. Nothing is
    /// cached or allocated, because char is a value type.
    /// </summary>
    public static char om { get => '\uf679'; }

    public static char omega { get => '\uf67a'; }

    public static char onion { get => '\ue427'; }

    /// <summary>
    /// Names are ordinary identifiers. One that matched a C# keyword such as checked would have to
    /// be declared and used with an @ prefix.
    /// </summary>
    public static char option { get => '\ue318'; }

    public static char ornament { get => '\uf7b8'; }

    public static char otter { get => '\uf700'; }

    public static char outdent { get => '\uf03b'; }

    public static char outlet { get => '\ue01c'; }

    public static char oven { get => '\ue01d'; }

    public static char overline { get => '\uf876'; }

    /// <summary>
    /// Unlike the private-use entries, p returns U+0050, an ASCII code point, so Regular.p == 'P'
    /// is true. It is the same char produced by typing that capital letter, and what is drawn
    /// depends only on the font in use.
    /// </summary>
    public static char p { get => '\u0050'; }

    public static char page { get => '\ue428'; }

    public static char pageCaretDown { get => '\ue429'; }

    public static char pageCaretUp { get => '\ue42a'; }

    public static char pager { get => '\uf815'; }

    /// <summary>
    /// Ordinal order puts capital letters before lowercase ones, which is why paintRoller comes
    /// before paintbrush and panFood before pancakes. New names should be inserted by that rule,
    /// not by case-insensitive order.
    /// </summary>
    public static char paintRoller { get => '\uf5aa'; }

    public static char paintbrush { get => '\uf1fc'; }

    public static char paintbrushFine { get => '\uf5a9'; }

    public static char paintbrushPencil { get => '\ue206'; }

    public static char palette { get => '\uf53f'; }

    public static char pallet { get => '\uf482'; }

    public static char palletBox { get => '\ue208'; }

    public static char palletBoxes { get => '\uf483'; }

    public static char panFood { get => '\ue42b'; }

    public static char panFrying { get => '\ue42c'; }

    public static char pancakes { get => '\ue42d'; }

    public static char panelEws { get => '\ue42e'; }

    public static char panelFire { get => '\ue42f'; }

    public static char panorama { get => '\ue209'; }

    /// <summary>
    /// To place the glyph in a string, call Regular.paperPlane.ToString() or use interpolation such
    /// as $"{Regular.paperPlane} Send". The result starts with the single code unit U+F1D8,
    /// followed by the text.
    /// </summary>
    public static char paperPlane { get => '\uf1d8'; }

    public static char paperPlaneTop { get => '\ue20a'; }

    public static char paperclip { get => '\uf0c6'; }

    public static char paperclipVertical { get => '\ue3c2'; }

    public static char parachuteBox { get => '\uf4cd'; }

    public static char paragraph { get => '\uf1dd'; }

    public static char paragraphLeft { get => '\uf878'; }

    public static char partyBell { get => '\ue31a'; }

    public static char partyHorn { get => '\ue31b'; }

    public static char passport { get => '\uf5ab'; }

    public static char paste { get => '\uf0ea'; }

    public static char pause { get => '\uf04c'; }

    public static char paw { get => '\uf1b0'; }

    public static char pawClaws { get => '\uf702'; }

    public static char pawSimple { get => '\uf701'; }

    public static char peace { get => '\uf67c'; }

    public static char peach { get => '\ue20b'; }

    public static char peanut { get => '\ue430'; }

    public static char peanuts { get => '\ue431'; }

    public static char peapod { get => '\ue31c'; }

    public static char pear { get => '\ue20c'; }

    public static char pedestal { get => '\ue20d'; }

    public static char pegasus { get => '\uf703'; }

    /// <summary>
    /// Every property here is public, so renaming or removing one breaks callers compiled against
    /// the old name. Changing a literal silently changes what existing callers draw.
    /// </summary>
    public static char pen { get => '\uf304'; }

    public static char penCircle { get => '\ue20e'; }

    public static char penClip { get => '\uf305'; }

    public static char penClipSlash { get => '\ue20f'; }

    public static char penFancy { get => '\uf5ac'; }

    public static char penFancySlash { get => '\ue210'; }

    public static char penField { get => '\ue211'; }

    public static char penLine { get => '\ue212'; }

    public static char penNib { get => '\uf5ad'; }

    public static char penNibSlash { get => '\ue4a1'; }

    public static char penPaintbrush { get => '\uf618'; }

    public static char penRuler { get => '\uf5ae'; }

    public static char penSlash { get => '\ue213'; }

    public static char penSwirl { get => '\ue214'; }

    public static char penToSquare { get => '\uf044'; }

    public static char pencil { get => '\uf303'; }

    public static char pencilMechanical { get => '\ue5ca'; }

    public static char pencilSlash { get => '\ue215'; }

    public static char people { get => '\ue216'; }

    public static char peopleArrows { get => '\ue068'; }

    public static char peopleCarryBox { get => '\uf4ce'; }

    public static char peopleDress { get => '\ue217'; }

    public static char peopleDressSimple { get => '\ue218'; }

    public static char peopleGroup { get => '\ue533'; }

    public static char peopleLine { get => '\ue534'; }

    public static char peoplePants { get => '\ue219'; }

    public static char peoplePantsSimple { get => '\ue21a'; }

    public static char peoplePulling { get => '\ue535'; }

    public static char peopleRobbery { get => '\ue536'; }

    public static char peopleRoof { get => '\ue537'; }

    public static char peopleSimple { get => '\ue21b'; }

    public static char pepper { get => '\ue432'; }

    public static char pepperHot { get => '\uf816'; }

    /// <summary>
    /// percent and period return U+0025 and U+002E, the same values as '%' and '.'. Code that finds
    /// icon chars by testing for the private-use range will miss these, because they can't be told
    /// apart from ordinary punctuation.
    /// </summary>
    public static char percent { get => '\u0025'; }

    public static char period { get => '\u002e'; }

    public static char person { get => '\uf183'; }

    public static char personArrowDownToLine { get => '\ue538'; }

    public static char personArrowUpFromLine { get => '\ue539'; }

    public static char personBiking { get => '\uf84a'; }

    public static char personBikingMountain { get => '\uf84b'; }

    public static char personBooth { get => '\uf756'; }

    public static char personBreastfeeding { get => '\ue53a'; }

    public static char personBurst { get => '\ue53b'; }

    public static char personCane { get => '\ue53c'; }

    public static char personCarryBox { get => '\uf4cf'; }

    public static char personChalkboard { get => '\ue53d'; }

    /// <summary>
    /// The six personCircle entries happen to be consecutive, U+E53E through U+E543, in name order.
    /// That pattern is not a rule, so a new variant's value can't be filled in by counting on from
    /// the last one.
    /// </summary>
    public static char personCircleCheck { get => '\ue53e'; }

    public static char personCircleExclamation { get => '\ue53f'; }

    public static char personCircleMinus { get => '\ue540'; }

    public static char personCirclePlus { get => '\ue541'; }

    public static char personCircleQuestion { get => '\ue542'; }

    public static char personCircleXmark { get => '\ue543'; }

    public static char personDigging { get => '\uf85e'; }

    public static char personDolly { get => '\uf4d0'; }

    public static char personDollyEmpty { get => '\uf4d1'; }

    public static char personDotsFromLine { get => '\uf470'; }

    public static char personDress { get => '\uf182'; }

    public static char personDressBurst { get => '\ue544'; }

    public static char personDressFairy { get => '\ue607'; }

    public static char personDressSimple { get => '\ue21c'; }

    public static char personDrowning { get => '\ue545'; }

    public static char personFairy { get => '\ue608'; }

    public static char personFalling { get => '\ue546'; }

    public static char personFallingBurst { get => '\ue547'; }

    public static char personFromPortal { get => '\ue023'; }

    public static char personHalfDress { get => '\ue548'; }

    public static char personHarassing { get => '\ue549'; }

    public static char personHiking { get => '\uf6ec'; }

    public static char personMilitaryPointing { get => '\ue54a'; }

    public static char personMilitaryRifle { get => '\ue54b'; }

    public static char personMilitaryToPerson { get => '\ue54c'; }

    public static char personPinball { get => '\ue21d'; }

    public static char personPraying { get => '\uf683'; }

    public static char personPregnant { get => '\ue31e'; }

    public static char personRays { get => '\ue54d'; }

    public static char personRifle { get => '\ue54e'; }

    public static char personRunning { get => '\uf70c'; }

    public static char personRunningFast { get => '\ue5ff'; }

    public static char personSeat { get => '\ue21e'; }

    public static char personSeatReclined { get => '\ue21f'; }

    public static char personShelter { get => '\ue54f'; }

    public static char personSign { get => '\uf757'; }

    public static char personSimple { get => '\ue220'; }

    public static char personSkating { get => '\uf7c5'; }

    public static char personSkiJumping { get => '\uf7c7'; }

    public static char personSkiLift { get => '\uf7c8'; }

    public static char personSkiing { get => '\uf7c9'; }

    public static char personSkiingNordic { get => '\uf7ca'; }

    public static char personSledding { get => '\uf7cb'; }

    public static char personSnowboarding { get => '\uf7ce'; }

    public static char personSnowmobiling { get => '\uf7d1'; }

    public static char personSwimming { get => '\uf5c4'; }

    public static char personThroughWindow { get => '\ue5a9'; }

    public static char personToDoor { get => '\ue433'; }

    public static char personToPortal { get => '\ue022'; }

    public static char personWalking { get => '\uf554'; }

    public static char personWalkingArrowLoopLeft { get => '\ue551'; }

    public static char personWalkingArrowRight { get => '\ue552'; }

    public static char personWalkingDashedLineArrowRight { get => '\ue553'; }

    public static char personWalkingLuggage { get => '\ue554'; }

    public static char personWalkingWithCane { get => '\uf29d'; }

    public static char pesetaSign { get => '\ue221'; }

    public static char pesoSign { get => '\ue222'; }

    /// <summary>
    /// For private-use values like this one, char.GetUnicodeCategory(Regular.phone) returns
    /// UnicodeCategory.PrivateUse. For the ASCII-valued members such as plus or p it returns a
    /// punctuation, symbol or letter category instead.
    /// </summary>
    public static char phone { get => '\uf095'; }

    public static char phoneArrowDownLeft { get => '\ue223'; }

    public static char phoneArrowRight { get => '\ue5be'; }

    public static char phoneArrowUpRight { get => '\ue224'; }

    public static char phoneFlip { get => '\uf879'; }

    public static char phoneHangup { get => '\ue225'; }

    public static char phoneIntercom { get => '\ue434'; }

    public static char phoneMissed { get => '\ue226'; }

    public static char phoneOffice { get => '\uf67d'; }

    public static char phonePlus { get => '\uf4d2'; }

    public static char phoneRotary { get => '\uf8d3'; }

    public static char phoneSlash { get => '\uf3dd'; }

    public static char phoneVolume { get => '\uf2a0'; }

    public static char phoneXmark { get => '\ue227'; }

    public static char photoFilm { get => '\uf87c'; }

    public static char photoFilmMusic { get => '\ue228'; }

    public static char pi { get => '\uf67e'; }

    public static char piano { get => '\uf8d4'; }

    public static char pianoKeyboard { get => '\uf8d5'; }

    public static char pickaxe { get => '\ue5bf'; }

    public static char pickleball { get => '\ue435'; }

    public static char pie { get => '\uf705'; }

    public static char pig { get => '\uf706'; }

    public static char piggyBank { get => '\uf4d3'; }

    public static char pills { get => '\uf484'; }

    public static char pinata { get => '\ue3c3'; }

    public static char pinball { get => '\ue229'; }

    public static char pineapple { get => '\ue31f'; }

    /// <summary>
    /// pipe returns U+007C, equal to '|'. If text holding this icon is later split or parsed with
    /// '|' as a separator, the icon char itself acts as a separator.
    /// </summary>
    public static char pipe { get => '\u007c'; }

    public static char pipeCircleCheck { get => '\ue436'; }

    public static char pipeCollar { get => '\ue437'; }

    public static char pipeSection { get => '\ue438'; }

    public static char pipeSmoking { get => '\ue3c4'; }

    public static char pipeValve { get => '\ue439'; }

    public static char pizza { get => '\uf817'; }

    public static char pizzaSlice { get => '\uf818'; }

    public static char placeOfWorship { get => '\uf67f'; }

    public static char plane { get => '\uf072'; }

    public static char planeArrival { get => '\uf5af'; }

    public static char planeCircleCheck { get => '\ue555'; }

    public static char planeCircleExclamation { get => '\ue556'; }

    public static char planeCircleXmark { get => '\ue557'; }

    public static char planeDeparture { get => '\uf5b0'; }

    public static char planeEngines { get => '\uf3de'; }

    public static char planeLock { get => '\ue558'; }

    public static char planeProp { get => '\ue22b'; }

    public static char planeSlash { get => '\ue069'; }

    public static char planeTail { get => '\ue22c'; }

    public static char planeUp { get => '\ue22d'; }

    public static char planeUpSlash { get => '\ue22e'; }

    public static char planetMoon { get => '\ue01f'; }

    public static char planetRinged { get => '\ue020'; }

    public static char plantWilt { get => '\ue5aa'; }

    public static char plateUtensils { get => '\ue43b'; }

    public static char plateWheat { get => '\ue55a'; }

    public static char play { get => '\uf04b'; }

    public static char playPause { get => '\ue22f'; }

    public static char plug { get => '\uf1e6'; }

    public static char plugCircleBolt { get => '\ue55b'; }

    public static char plugCircleCheck { get => '\ue55c'; }

    public static char plugCircleExclamation { get => '\ue55d'; }

    public static char plugCircleMinus { get => '\ue55e'; }

    public static char plugCirclePlus { get => '\ue55f'; }

    public static char plugCircleXmark { get => '\ue560'; }

    /// <summary>
    /// plus returns U+002B, equal to '+', while plusLarge and plusMinus just below are private-use
    /// values. Only plus can be typed directly or matched against a literal '+' in input.
    /// </summary>
    public static char plus { get => '\u002b'; }

    public static char plusLarge { get => '\ue59e'; }

    public static char plusMinus { get => '\ue43c'; }

    public static char podcast { get => '\uf2ce'; }

    public static char podium { get => '\uf680'; }

    public static char podiumStar { get => '\uf758'; }

    public static char policeBox { get => '\ue021'; }

    public static char pollPeople { get => '\uf759'; }

    public static char pompebled { get => '\ue43d'; }

    public static char poo { get => '\uf2fe'; }

    public static char pooStorm { get => '\uf75a'; }

    public static char pool8Ball { get => '\ue3c5'; }

    public static char poop { get => '\uf619'; }

    public static char popcorn { get => '\uf819'; }

    public static char popsicle { get => '\ue43e'; }

    public static char potFood { get => '\ue43f'; }

    public static char potato { get => '\ue440'; }

    public static char powerOff { get => '\uf011'; }

    public static char prescription { get => '\uf5b1'; }

    public static char prescriptionBottle { get => '\uf485'; }

    public static char prescriptionBottleMedical { get => '\uf486'; }

    public static char prescriptionBottlePill { get => '\ue5c0'; }

    public static char presentationScreen { get => '\uf685'; }

    public static char pretzel { get => '\ue441'; }

    public static char print { get => '\uf02f'; }

    public static char printMagnifyingGlass { get => '\uf81a'; }

    public static char printSlash { get => '\uf686'; }

    public static char projector { get => '\uf8d6'; }

    public static char pump { get => '\ue442'; }

    public static char pumpMedical { get => '\ue06a'; }

    public static char pumpSoap { get => '\ue06b'; }

    public static char pumpkin { get => '\uf707'; }

    public static char puzzle { get => '\ue443'; }

    public static char puzzlePiece { get => '\uf12e'; }

    public static char puzzlePieceSimple { get => '\ue231'; }

    /// <summary>
    /// q returns U+0051, and question below it returns U+003F, equal to '?'. Both are ASCII, so
    /// they render in any ordinary font as well as an icon font.
    /// </summary>
    public static char q { get => '\u0051'; }

    public static char qrcode { get => '\uf029'; }

    public static char question { get => '\u003f'; }

    public static char quoteLeft { get => '\uf10d'; }

    public static char quoteRight { get => '\uf10e'; }

    public static char quotes { get => '\ue234'; }

    /// <summary>
    /// r returns U+0052, so char.IsLetter(Regular.r) is true. That test is false for the
    /// private-use entries, so filters that keep only letters will keep r and drop most other
    /// icons.
    /// </summary>
    public static char r { get => '\u0052'; }

    public static char rabbit { get => '\uf708'; }

    public static char rabbitRunning { get => '\uf709'; }

    public static char raccoon { get => '\ue613'; }

    public static char racquet { get => '\uf45a'; }

    public static char radar { get => '\ue024'; }

    public static char radiation { get => '\uf7b9'; }

    public static char radio { get => '\uf8d7'; }

    public static char radioTuner { get => '\uf8d8'; }

    public static char rainbow { get => '\uf75b'; }

    public static char raindrops { get => '\uf75c'; }

    public static char ram { get => '\uf70a'; }

    public static char rampLoading { get => '\uf4d4'; }

    public static char rankingStar { get => '\ue561'; }

    public static char raygun { get => '\ue025'; }

    public static char receipt { get => '\uf543'; }

    public static char recordVinyl { get => '\uf8d9'; }

    public static char rectangle { get => '\uf2fa'; }

    public static char rectangleAd { get => '\uf641'; }

    public static char rectangleBarcode { get => '\uf463'; }

    public static char rectangleCode { get => '\ue322'; }

    public static char rectangleHistory { get => '\ue4a2'; }

    public static char rectangleHistoryCirclePlus { get => '\ue4a3'; }

    public static char rectangleHistoryCircleUser { get => '\ue4a4'; }

    public static char rectangleList { get => '\uf022'; }

    public static char rectanglePro { get => '\ue235'; }

    public static char rectangleTerminal { get => '\ue236'; }

    public static char rectangleVertical { get => '\uf2fb'; }

    public static char rectangleVerticalHistory { get => '\ue237'; }

    public static char rectangleWide { get => '\uf2fc'; }

    public static char rectangleXmark { get => '\uf410'; }

    public static char rectanglesMixed { get => '\ue323'; }

    public static char recycle { get => '\uf1b8'; }

    public static char reel { get => '\ue238'; }

    public static char reflectHorizontal { get => '\ue664'; }

    public static char reflectVertical { get => '\ue665'; }

    public static char refrigerator { get => '\ue026'; }

    public static char registered { get => '\uf25d'; }

    public static char repeat { get => '\uf363'; }

    /// <summary>
    /// An identifier can't start with a digit, so a numeral goes after a letter, as in repeat1 and
    /// pool8Ball. In ordinal order a digit sorts before any letter.
    /// </summary>
    public static char repeat1 { get => '\uf365'; }

    public static char reply { get => '\uf3e5'; }

    public static char replyAll { get => '\uf122'; }

    public static char replyClock { get => '\ue239'; }

    public static char republican { get => '\uf75e'; }

    public static char restroom { get => '\uf7bd'; }

    public static char restroomSimple { get => '\ue23a'; }

    public static char retweet { get => '\uf079'; }

    public static char rhombus { get => '\ue23b'; }

    public static char ribbon { get => '\uf4d6'; }

    public static char right { get => '\uf356'; }

    public static char rightFromBracket { get => '\uf2f5'; }

    public static char rightFromLine { get => '\uf347'; }

    public static char rightLeft { get => '\uf362'; }

    public static char rightLeftLarge { get => '\ue5e1'; }

    public static char rightLong { get => '\uf30b'; }

    public static char rightLongToLine { get => '\ue444'; }

    public static char rightToBracket { get => '\uf2f6'; }

    public static char rightToLine { get => '\uf34c'; }

    public static char ring { get => '\uf70b'; }

    public static char ringDiamond { get => '\ue5ab'; }

    public static char ringsWedding { get => '\uf81b'; }

    public static char road { get => '\uf018'; }

    public static char roadBarrier { get => '\ue562'; }

    public static char roadBridge { get => '\ue563'; }

    public static char roadCircleCheck { get => '\ue564'; }

    public static char roadCircleExclamation { get => '\ue565'; }

    public static char roadCircleXmark { get => '\ue566'; }

    public static char roadLock { get => '\ue567'; }

    public static char roadSpikes { get => '\ue568'; }

    public static char robot { get => '\uf544'; }

    public static char robotAstromech { get => '\ue2d2'; }

    public static char rocket { get => '\uf135'; }

    public static char rocketLaunch { get => '\ue027'; }

    public static char rollerCoaster { get => '\ue324'; }

    public static char rotate { get => '\uf2f1'; }

    public static char rotateExclamation { get => '\ue23c'; }

    public static char rotateLeft { get => '\uf2ea'; }

    public static char rotateReverse { get => '\ue631'; }

    public static char rotateRight { get => '\uf2f9'; }

    public static char route { get => '\uf4d7'; }

    public static char routeHighway { get => '\uf61a'; }

    public static char routeInterstate { get => '\uf61b'; }

    public static char router { get => '\uf8da'; }

    public static char rss { get => '\uf09e'; }

    public static char rubleSign { get => '\uf158'; }

    public static char rug { get => '\ue569'; }

    public static char rugbyBall { get => '\ue3c6'; }

    public static char ruler { get => '\uf545'; }

    public static char rulerCombined { get => '\uf546'; }

    public static char rulerHorizontal { get => '\uf547'; }

    public static char rulerTriangle { get => '\uf61c'; }

    public static char rulerVertical { get => '\uf548'; }

    public static char rupeeSign { get => '\uf156'; }

    public static char rupiahSign { get => '\ue23d'; }

    public static char rv { get => '\uf7be'; }

    /// <summary>
    /// The name is lowercase but the value is U+0053, the capital letter. Regular.s == 'S' is true
    /// and Regular.s == 's' is false, and the same holds for p, q and r.
    /// </summary>
    public static char s { get => '\u0053'; }

    public static char sack { get => '\uf81c'; }

    public static char sackDollar { get => '\uf81d'; }

    public static char sackXmark { get => '\ue56a'; }

    public static char sailboat { get => '\ue445'; }

    public static char salad { get => '\uf81e'; }

    public static char saltShaker { get => '\ue446'; }

    public static char sandwich { get => '\uf81f'; }

    public static char satellite { get => '\uf7bf'; }

    public static char satelliteDish { get => '\uf7c0'; }

    public static char sausage { get => '\uf820'; }

    public static char saxophone { get => '\uf8dc'; }

    public static char saxophoneFire { get => '\uf8db'; }

    public static char scaleBalanced { get => '\uf24e'; }

    public static char scaleUnbalanced { get => '\uf515'; }

    public static char scaleUnbalancedFlip { get => '\uf516'; }

    public static char scalpel { get => '\uf61d'; }

    public static char scalpelLineDashed { get => '\uf61e'; }

    public static char scannerGun { get => '\uf488'; }

    public static char scannerImage { get => '\uf8f3'; }

    public static char scannerKeyboard { get => '\uf489'; }

    public static char scannerTouchscreen { get => '\uf48a'; }

    public static char scarecrow { get => '\uf70d'; }

    public static char scarf { get => '\uf7c1'; }

    public static char school { get => '\uf549'; }

    public static char schoolCircleCheck { get => '\ue56b'; }

    public static char schoolCircleExclamation { get => '\ue56c'; }

    public static char schoolCircleXmark { get => '\ue56d'; }

    public static char schoolFlag { get => '\ue56e'; }

    public static char schoolLock { get => '\ue56f'; }

    public static char scissors { get => '\uf0c4'; }

    public static char screenUsers { get => '\uf63d'; }

    public static char screencast { get => '\ue23e'; }

    public static char screwdriver { get => '\uf54a'; }

    public static char screwdriverWrench { get => '\uf7d9'; }

    public static char scribble { get => '\ue23f'; }

    public static char scroll { get => '\uf70e'; }

    public static char scrollOld { get => '\uf70f'; }

    public static char scrollTorah { get => '\uf6a0'; }

    public static char scrubber { get => '\uf2f8'; }

    public static char scythe { get => '\uf710'; }

    public static char sdCard { get => '\uf7c2'; }

    public static char sdCards { get => '\ue240'; }

    public static char seal { get => '\ue241'; }

    public static char sealExclamation { get => '\ue242'; }

    public static char sealQuestion { get => '\ue243'; }

    public static char seatAirline { get => '\ue244'; }

    public static char section { get => '\ue447'; }

    public static char seedling { get => '\uf4d8'; }

    /// <summary>
    /// semicolon returns U+003B, equal to ';'. Text that uses ';' as a delimiter treats this icon
    /// char as a field break.
    /// </summary>
    public static char semicolon { get => '\u003b'; }

    public static char sendBack { get => '\uf87e'; }

    public static char sendBackward { get => '\uf87f'; }

    public static char sensor { get => '\ue028'; }

    public static char sensorCloud { get => '\ue02c'; }

    public static char sensorFire { get => '\ue02a'; }

    public static char sensorOn { get => '\ue02b'; }

    public static char sensorTriangleExclamation { get => '\ue029'; }

    public static char server { get => '\uf233'; }

    public static char shapes { get => '\uf61f'; }

    public static char share { get => '\uf064'; }

    public static char shareAll { get => '\uf367'; }

    public static char shareFromSquare { get => '\uf14d'; }

    public static char shareNodes { get => '\uf1e0'; }

    public static char sheep { get => '\uf711'; }

    public static char sheetPlastic { get => '\ue571'; }

    public static char shekelSign { get => '\uf20b'; }

    public static char shelves { get => '\uf480'; }

    public static char shelvesEmpty { get => '\ue246'; }

    public static char shield { get => '\uf132'; }

    public static char shieldCat { get => '\ue572'; }

    public static char shieldCheck { get => '\uf2f7'; }

    public static char shieldCross { get => '\uf712'; }

    public static char shieldDog { get => '\ue573'; }

    public static char shieldExclamation { get => '\ue247'; }

    public static char shieldHalved { get => '\uf3ed'; }

    public static char shieldHeart { get => '\ue574'; }

    public static char shieldKeyhole { get => '\ue248'; }

    public static char shieldMinus { get => '\ue249'; }

    public static char shieldPlus { get => '\ue24a'; }

    public static char shieldQuartered { get => '\ue575'; }

    public static char shieldSlash { get => '\ue24b'; }

    public static char shieldVirus { get => '\ue06c'; }

    public static char shieldXmark { get => '\ue24c'; }

    public static char ship { get => '\uf21a'; }

    public static char shirt { get => '\uf553'; }

    public static char shirtLongSleeve { get => '\ue3c7'; }

    public static char shirtRunning { get => '\ue3c8'; }

    public static char shirtTankTop { get => '\ue3c9'; }

    public static char shishKebab { get => '\uf821'; }

    public static char shoePrints { get => '\uf54b'; }

    public static char shop { get => '\uf54f'; }

    public static char shopLock { get => '\ue4a5'; }

    public static char shopSlash { get => '\ue070'; }

    public static char shovel { get => '\uf713'; }

    public static char shovelSnow { get => '\uf7c3'; }

    public static char shower { get => '\uf2cc'; }

    public static char showerDown { get => '\ue24d'; }

    public static char shredder { get => '\uf68a'; }

    public static char shrimp { get => '\ue448'; }

    public static char shuffle { get => '\uf074'; }

    public static char shutters { get => '\ue449'; }

    public static char shuttleSpace { get => '\uf197'; }

    public static char shuttlecock { get => '\uf45b'; }

    public static char sickle { get => '\uf822'; }

    public static char sidebar { get => '\ue24e'; }

    public static char sidebarFlip { get => '\ue24f'; }

    public static char sigma { get => '\uf68b'; }

    public static char signHanging { get => '\uf4d9'; }

    public static char signPost { get => '\ue624'; }

    public static char signPosts { get => '\ue625'; }

    public static char signPostsWrench { get => '\ue626'; }

    /// <summary>
    /// Sorting by name does not sort by value. signalBars is U+F690 and signalBarsWeak is U+F691,
    /// yet signalBarsWeak comes after signalBarsSlash at U+F694. Likewise signalWeak, U+F68C, is
    /// the lowest of the signal values but is listed last.
    /// </summary>
    public static char signal { get => '\uf012'; }

    public static char signalBars { get => '\uf690'; }

    public static char signalBarsFair { get => '\uf692'; }

    public static char signalBarsGood { get => '\uf693'; }

    public static char signalBarsSlash { get => '\uf694'; }

    public static char signalBarsWeak { get => '\uf691'; }

    public static char signalFair { get => '\uf68d'; }

    public static char signalGood { get => '\uf68e'; }

    public static char signalSlash { get => '\uf695'; }

    public static char signalStream { get => '\uf8dd'; }

    public static char signalStreamSlash { get => '\ue250'; }

    public static char signalStrong { get => '\uf68f'; }

    public static char signalWeak { get => '\uf68c'; }

    public static char signature { get => '\uf5b7'; }

    public static char signatureLock { get => '\ue3ca'; }

    public static char signatureSlash { get => '\ue3cb'; }

    public static char signsPost { get => '\uf277'; }

    public static char simCard { get => '\uf7c4'; }

    public static char simCards { get => '\ue251'; }

    public static char sink { get => '\ue06d'; }

    public static char siren { get => '\ue02d'; }

    public static char sirenOn { get => '\ue02e'; }

    public static char sitemap { get => '\uf0e8'; }

    public static char skeleton { get => '\uf620'; }

    public static char skeletonRibs { get => '\ue5cb'; }

    public static char skiBoot { get => '\ue3cc'; }

    public static char skiBootSki { get => '\ue3cd'; }

    public static char skull { get => '\uf54c'; }

    public static char skullCow { get => '\uf8de'; }

    public static char skullCrossbones { get => '\uf714'; }

    /// <summary>
    /// slash is a private-use value, U+F715, while slashBack and slashForward just below return
    /// ASCII punctuation. Only the last two match characters found in plain text.
    /// </summary>
    public static char slash { get => '\uf715'; }

    /// <summary>
    /// slashBack returns U+005C, equal to '\\'. In a C# char or string literal it has to be
    /// escaped. In a Regex pattern it starts an escape sequence, so it must pass through
    /// Regex.Escape before being used as a literal match.
    /// </summary>
    public static char slashBack { get => '\u005c'; }

    /// <summary>
    /// slashForward returns U+002F, equal to '/'. That is Path.DirectorySeparatorChar on Unix and
    /// Path.AltDirectorySeparatorChar on Windows, so putting it into a file name splits the path.
    /// </summary>
    public static char slashForward { get => '\u002f'; }

    public static char sleigh { get => '\uf7cc'; }

    public static char slider { get => '\ue252'; }

    public static char sliders { get => '\uf1de'; }

    public static char slidersSimple { get => '\ue253'; }

    public static char slidersUp { get => '\uf3f1'; }

    public static char slotMachine { get => '\ue3ce'; }

    public static char smog { get => '\uf75f'; }

    public static char smoke { get => '\uf760'; }

    public static char smoking { get => '\uf48d'; }

    public static char snake { get => '\uf716'; }

    public static char snooze { get => '\uf880'; }

    /// <summary>
    /// snowBlowing is the last member in ordinal order. A new entry belongs after it only if its
    /// name sorts after "snowBlowing" by the same rule.
    /// </summary>
    public static char snowBlowing { get => '\uf761'; }
}

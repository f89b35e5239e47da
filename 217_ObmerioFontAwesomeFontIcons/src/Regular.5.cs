namespace Obmerio.FontAwesome.FontIcons;

public static partial class Regular
{
    /// <summary>
    /// These are expression-bodied get-only properties, not const fields, so each value comes from
    /// a getter call. Because of that, these names cannot appear in switch case labels, attribute
    /// arguments or optional-parameter defaults, which all need compile-time constants. To get the
    /// numeric code point, cast to int: (int)Regular.snowflake is 0xF2DC, that is 62172, which lies
    /// inside the 57344 to 63743 span of the Private Use Area.
    /// </summary>
    public static char snowflake => '\uF2DC';

    public static char snowflakeDroplets => '\uE5C1';

    /// <summary>
    /// A name that differs from its neighbour only by a trailing s still maps to an unrelated code
    /// point. snowflake is U+F2DC while snowflakes is U+F7CF, so picking the wrong one from
    /// autocomplete gives a different character with no compile error.
    /// </summary>
    public static char snowflakes => '\uF7CF';

    public static char snowman => '\uF7D0';

    public static char snowmanHead => '\uF79B';

    public static char snowplow => '\uF7D2';

    public static char soap => '\uE06E';

    public static char socks => '\uF696';

    public static char softServe => '\uE400';

    public static char solarPanel => '\uF5BA';

    public static char solarSystem => '\uE02F';

    /// <summary>
    /// sort, sortDown and sortUp happen to sit at the consecutive values U+F0DC to U+F0DE. Most
    /// neighbouring names do not: solarSystem, just before them, is U+E02F. A value therefore
    /// cannot in general be worked out from the value of the name next to it.
    /// </summary>
    public static char sort => '\uF0DC';

    public static char sortDown => '\uF0DD';

    public static char sortUp => '\uF0DE';

    public static char spa => '\uF5BB';

    /// <summary>
    /// spaceStationMoon (U+E033) and spaceStationMoonConstruction (U+E034) are one apart, but that
    /// adjacency is a property of these two literals only and is not kept across the file.
    /// </summary>
    public static char spaceStationMoon => '\uE033';

    public static char spaceStationMoonConstruction => '\uE034';

    public static char spade => '\uF2F4';

    public static char spaghettiMonsterFlying => '\uF67B';

    public static char sparkle => '\uE5D6';

    public static char sparkles => '\uF890';

    public static char speaker => '\uF8DF';

    public static char speakers => '\uF8E0';

    public static char spellCheck => '\uF891';

    public static char spider => '\uF717';

    public static char spiderBlackWidow => '\uF718';

    public static char spiderWeb => '\uF719';

    public static char spinner => '\uF110';

    public static char spinnerScale => '\uE62A';

    public static char spinnerThird => '\uF3F4';

    public static char split => '\uE254';

    public static char splotch => '\uF5BC';

    public static char spoon => '\uF2E5';

    public static char sportsball => '\uE44B';

    public static char sprayCan => '\uF5BD';

    public static char sprayCanSparkles => '\uF5D0';

    public static char sprinkler => '\uE035';

    public static char sprinklerCeiling => '\uE44C';

    /// <summary>
    /// A char holds one UTF-16 code unit. Every escape here is four hex digits in the Basic
    /// Multilingual Plane, so one char is the whole character and no surrogate pair is involved. To
    /// put it in text, concatenate it or call ToString; for example, Regular.square.ToString()
    /// yields a one-character string whose only code unit is 0xF0C8.
    /// </summary>
    public static char square => '\uF0C8';

    /// <summary>
    /// square0 through square9 occupy the consecutive code points U+E255 to U+E25E. So for a digit
    /// n from 0 to 9, (char)(Regular.square0 + n) equals the matching property: n = 9 gives 0xE255
    /// + 9 = 0xE25E, the value of square9. An n outside 0 to 9 runs into squareA at U+E25F and
    /// beyond, so the digit must be range-checked before adding.
    /// </summary>
    public static char square0 => '\uE255';

    public static char square1 => '\uE256';

    public static char square2 => '\uE257';

    public static char square3 => '\uE258';

    public static char square4 => '\uE259';

    public static char square5 => '\uE25A';

    public static char square6 => '\uE25B';

    public static char square7 => '\uE25C';

    public static char square8 => '\uE25D';

    public static char square9 => '\uE25E';

    /// <summary>
    /// The lettered squares are not contiguous, so the digit offset above does not carry over to
    /// letters. squareA is U+E25F but squareB is U+E264, and squareH jumps to U+F0FD in another
    /// block. Map letters through these named properties, for instance with a table built from
    /// them, rather than by adding an offset to squareA.
    /// </summary>
    public static char squareA => '\uE25F';

    /// <summary>
    /// squareALock sorts between squareA and squareAmpersand because ordinal comparison ranks the
    /// capital L (0x4C) below the lowercase m (0x6D).
    /// </summary>
    public static char squareALock => '\uE44D';

    public static char squareAmpersand => '\uE260';

    public static char squareArrowDown => '\uF339';

    public static char squareArrowDownLeft => '\uE261';

    public static char squareArrowDownRight => '\uE262';

    public static char squareArrowLeft => '\uF33A';

    public static char squareArrowRight => '\uF33B';

    public static char squareArrowUp => '\uF33C';

    public static char squareArrowUpLeft => '\uE263';

    public static char squareArrowUpRight => '\uF14C';

    public static char squareB => '\uE264';

    public static char squareBolt => '\uE265';

    public static char squareC => '\uE266';

    public static char squareCaretDown => '\uF150';

    public static char squareCaretLeft => '\uF191';

    public static char squareCaretRight => '\uF152';

    public static char squareCaretUp => '\uF151';

    public static char squareCheck => '\uF14A';

    public static char squareChevronDown => '\uF329';

    public static char squareChevronLeft => '\uF32A';

    public static char squareChevronRight => '\uF32B';

    public static char squareChevronUp => '\uF32C';

    public static char squareCode => '\uE267';

    public static char squareD => '\uE268';

    public static char squareDashed => '\uE269';

    public static char squareDashedCirclePlus => '\uE5C2';

    public static char squareDivide => '\uE26A';

    /// <summary>
    /// When placed in an interpolated string such as $"{Regular.squareDollar} total", the char is
    /// written as its single code unit, here 0xF2E9, followed by the literal text.
    /// </summary>
    public static char squareDollar => '\uF2E9';

    public static char squareDown => '\uF350';

    public static char squareDownLeft => '\uE26B';

    public static char squareDownRight => '\uE26C';

    public static char squareE => '\uE26D';

    public static char squareEllipsis => '\uE26E';

    public static char squareEllipsisVertical => '\uE26F';

    public static char squareEnvelope => '\uF199';

    public static char squareExclamation => '\uF321';

    public static char squareF => '\uE270';

    public static char squareFragile => '\uF49B';

    public static char squareFull => '\uF45C';

    public static char squareG => '\uE271';

    public static char squareH => '\uF0FD';

    public static char squareHeart => '\uF4C8';

    public static char squareI => '\uE272';

    public static char squareInfo => '\uF30F';

    public static char squareJ => '\uE273';

    public static char squareK => '\uE274';

    public static char squareKanban => '\uE488';

    public static char squareL => '\uE275';

    public static char squareLeft => '\uF351';

    public static char squareList => '\uE489';

    public static char squareM => '\uE276';

    public static char squareMinus => '\uF146';

    public static char squareN => '\uE277';

    /// <summary>
    /// squareNfi is taken as written. Its getter returns U+E576, which lies in the same E5xx range
    /// as the neighbouring squarePersonConfined at U+E577.
    /// </summary>
    public static char squareNfi => '\uE576';

    public static char squareO => '\uE278';

    public static char squareP => '\uE279';

    public static char squareParking => '\uF540';

    public static char squareParkingSlash => '\uF617';

    public static char squarePen => '\uF14B';

    public static char squarePersonConfined => '\uE577';

    public static char squarePhone => '\uF098';

    public static char squarePhoneFlip => '\uF87B';

    public static char squarePhoneHangup => '\uE27A';

    public static char squarePlus => '\uF0FE';

    public static char squarePollHorizontal => '\uF682';

    public static char squarePollVertical => '\uF681';

    public static char squareQ => '\uE27B';

    public static char squareQuarters => '\uE44E';

    public static char squareQuestion => '\uF2FD';

    public static char squareQuote => '\uE329';

    public static char squareR => '\uE27C';

    public static char squareRight => '\uF352';

    public static char squareRing => '\uE44F';

    public static char squareRoot => '\uF697';

    public static char squareRootVariable => '\uF698';

    public static char squareRss => '\uF143';

    public static char squareS => '\uE27D';

    public static char squareShareNodes => '\uF1E1';

    public static char squareSliders => '\uF3F0';

    public static char squareSlidersVertical => '\uF3F2';

    public static char squareSmall => '\uE27E';

    public static char squareStar => '\uE27F';

    public static char squareT => '\uE280';

    public static char squareTerminal => '\uE32A';

    public static char squareThisWayUp => '\uF49F';

    public static char squareU => '\uE281';

    public static char squareUp => '\uF353';

    public static char squareUpLeft => '\uE282';

    public static char squareUpRight => '\uF360';

    public static char squareUser => '\uE283';

    public static char squareV => '\uE284';

    public static char squareVirus => '\uE578';

    public static char squareW => '\uE285';

    public static char squareX => '\uE286';

    /// <summary>
    /// squareX (U+E286) belongs to the lettered run that ends with squareZ at U+E288. squareXmark
    /// (U+F2D3) is a separate member in another block, so the two cannot be swapped for each other.
    /// </summary>
    public static char squareXmark => '\uF2D3';

    public static char squareY => '\uE287';

    public static char squareZ => '\uE288';

    public static char squid => '\uE450';

    public static char squirrel => '\uF71A';

    public static char staff => '\uF71B';

    public static char staffSnake => '\uE579';

    public static char stairs => '\uE289';

    public static char stamp => '\uF5BF';

    public static char standardDefinition => '\uE28A';

    public static char stapler => '\uE5AF';

    /// <summary>
    /// The property returns U+F005 whether or not any installed font covers that code point;
    /// nothing here checks coverage, so what appears on screen depends entirely on the font used to
    /// draw the text.
    /// </summary>
    public static char star => '\uF005';

    public static char starAndCrescent => '\uF699';

    public static char starChristmas => '\uF7D4';

    public static char starExclamation => '\uF2F3';

    public static char starHalf => '\uF089';

    public static char starHalfStroke => '\uF5C0';

    public static char starOfDavid => '\uF69A';

    public static char starOfLife => '\uF621';

    public static char starSharp => '\uE28B';

    public static char starSharpHalf => '\uE28C';

    public static char starSharpHalfStroke => '\uE28D';

    /// <summary>
    /// starShooting is listed before starfighter because ordinal comparison ranks the capital S
    /// (0x53) below the lowercase f (0x66). A culture-aware, case-insensitive sort would put
    /// starfighter first, so re-sorting the file that way would move these entries.
    /// </summary>
    public static char starShooting => '\uE036';

    public static char starfighter => '\uE037';

    public static char starfighterTwinIonEngine => '\uE038';

    public static char starfighterTwinIonEngineAdvanced => '\uE28E';

    public static char stars => '\uF762';

    public static char starship => '\uE039';

    public static char starshipFreighter => '\uE03A';

    public static char steak => '\uF824';

    public static char steeringWheel => '\uF622';

    public static char sterlingSign => '\uF154';

    public static char stethoscope => '\uF0F1';

    public static char stocking => '\uF7D5';

    public static char stomach => '\uF623';

    public static char stop => '\uF04D';

    public static char stopwatch => '\uF2F2';

    /// <summary>
    /// The digits are part of the identifier: stopwatch20 is its own member with the value U+E06F,
    /// not something computed from stopwatch (U+F2F2).
    /// </summary>
    public static char stopwatch20 => '\uE06F';

    public static char store => '\uF54E';

    public static char storeLock => '\uE4A6';

    public static char storeSlash => '\uE071';

    public static char strawberry => '\uE32B';

    public static char streetView => '\uF21D';

    public static char stretcher => '\uF825';

    public static char strikethrough => '\uF0CC';

    public static char stroopwafel => '\uF551';

    public static char subscript => '\uF12C';

    public static char subtitles => '\uE60F';

    public static char subtitlesSlash => '\uE610';

    public static char suitcase => '\uF0F2';

    public static char suitcaseMedical => '\uF0FA';

    public static char suitcaseRolling => '\uF5C1';

    public static char sun => '\uF185';

    public static char sunBright => '\uE28F';

    public static char sunCloud => '\uF763';

    public static char sunDust => '\uF764';

    public static char sunHaze => '\uF765';

    public static char sunPlantWilt => '\uE57A';

    public static char sunglasses => '\uF892';

    public static char sunrise => '\uF766';

    public static char sunset => '\uF767';

    public static char superscript => '\uF12B';

    public static char sushi => '\uE48A';

    public static char sushiRoll => '\uE48B';

    public static char swap => '\uE609';

    public static char swapArrows => '\uE60A';

    public static char swatchbook => '\uF5C3';

    public static char sword => '\uF71C';

    public static char swordLaser => '\uE03B';

    public static char swordLaserAlt => '\uE03C';

    public static char swords => '\uF71D';

    public static char swordsLaser => '\uE03D';

    public static char symbols => '\uF86E';

    public static char synagogue => '\uF69B';

    public static char syringe => '\uF48E';

    /// <summary>
    /// Unlike its neighbours, this returns the ASCII capital T (0x54) rather than a Private Use
    /// Area escape. It is the same code unit a keyboard produces, so text containing it cannot be
    /// told apart from ordinary text, and its look comes from the font's glyph for a plain T.
    /// </summary>
    public static char t => 'T';

    /// <summary>
    /// tRex follows t because under ordinal comparison a name that is a prefix of another sorts
    /// first.
    /// </summary>
    public static char tRex => '\uE629';

    public static char table => '\uF0CE';

    public static char tableCells => '\uF00A';

    public static char tableCellsLarge => '\uF009';

    public static char tableColumns => '\uF0DB';

    public static char tableLayout => '\uE290';

    public static char tableList => '\uF00B';

    public static char tablePicnic => '\uE32D';

    public static char tablePivot => '\uE291';

    public static char tableRows => '\uE292';

    public static char tableTennisPaddleBall => '\uF45D';

    public static char tableTree => '\uE293';

    public static char tablet => '\uF3FB';

    public static char tabletButton => '\uF10A';

    public static char tabletRugged => '\uF48F';

    public static char tabletScreen => '\uF3FC';

    public static char tabletScreenButton => '\uF3FA';

    public static char tablets => '\uF490';

    public static char tachographDigital => '\uF566';

    public static char taco => '\uF826';

    public static char tag => '\uF02B';

    public static char tags => '\uF02C';

    public static char tally => '\uF69C';

    /// <summary>
    /// tally1 to tally4 take the consecutive values U+E294 to U+E297, so (char)(Regular.tally1 + k
    /// - 1) gives the member for k from 1 to 4; for example, k = 3 gives 0xE294 + 2 = 0xE296. Plain
    /// tally at U+F69C lies outside that run and does not act as a zero entry.
    /// </summary>
    public static char tally1 => '\uE294';

    public static char tally2 => '\uE295';

    public static char tally3 => '\uE296';

    public static char tally4 => '\uE297';

    public static char tamale => '\uE451';

    public static char tankWater => '\uE452';

    public static char tape => '\uF4DB';

    public static char tarp => '\uE57B';

    public static char tarpDroplet => '\uE57C';

    public static char taxi => '\uF1BA';

    public static char taxiBus => '\uE298';

    public static char teddyBear => '\uE3CF';

    public static char teeth => '\uF62E';

    public static char teethOpen => '\uF62F';

    public static char telescope => '\uE03E';

    public static char temperatureArrowDown => '\uE03F';

    public static char temperatureArrowUp => '\uE040';

    public static char temperatureEmpty => '\uF2CB';

    public static char temperatureFull => '\uF2C7';

    public static char temperatureHalf => '\uF2C9';

    public static char temperatureHigh => '\uF769';

    public static char temperatureList => '\uE299';

    public static char temperatureLow => '\uF76B';

    public static char temperatureQuarter => '\uF2CA';

    public static char temperatureSnow => '\uF768';

    public static char temperatureSun => '\uF76A';

    public static char temperatureThreeQuarters => '\uF2C8';

    public static char tengeSign => '\uF7D7';

    public static char tennisBall => '\uF45E';

    public static char tent => '\uE57D';

    public static char tentArrowDownToLine => '\uE57E';

    public static char tentArrowLeftRight => '\uE57F';

    public static char tentArrowTurnLeft => '\uE580';

    public static char tentArrowsDown => '\uE581';

    public static char tentDoublePeak => '\uE627';

    public static char tents => '\uE582';

    public static char terminal => '\uF120';

    public static char text => '\uF893';

    public static char textHeight => '\uF034';

    public static char textSize => '\uF894';

    public static char textSlash => '\uF87D';

    public static char textWidth => '\uF035';

    public static char thermometer => '\uF491';

    public static char theta => '\uF69E';

    public static char thoughtBubble => '\uE32E';

    public static char thumbsDown => '\uF165';

    public static char thumbsUp => '\uF164';

    public static char thumbtack => '\uF08D';

    public static char tick => '\uE32F';

    public static char ticket => '\uF145';

    public static char ticketAirline => '\uE29A';

    public static char ticketPerforated => '\uE63E';

    public static char ticketSimple => '\uF3FF';

    /// <summary>
    /// The tickets names follow all the ticket names because lowercase s (0x73) ranks above the
    /// capitals that begin the other suffixes, such as A (0x41) and S (0x53).
    /// </summary>
    public static char tickets => '\uE658';

    public static char ticketsAirline => '\uE29B';

    public static char ticketsPerforated => '\uE63F';

    public static char ticketsSimple => '\uE659';

    public static char tilde => '~';

    public static char timeline => '\uE29C';

    public static char timelineArrow => '\uE29D';

    public static char timer => '\uE29E';

    public static char tire => '\uF631';

    public static char tireFlat => '\uF632';

    public static char tirePressureWarning => '\uF633';

    public static char tireRugged => '\uF634';

    /// <summary>
    /// In each Off/On pair here the On value is one above the Off value: toggleLargeOff is U+E5B0
    /// and toggleLargeOn is U+E5B1, toggleOff is U+F204 and toggleOn is U+F205. To choose by a
    /// bool, use on ? Regular.toggleOn : Regular.toggleOff rather than adding 1, since the file
    /// keeps no such rule elsewhere.
    /// </summary>
    public static char toggleLargeOff => '\uE5B0';

    public static char toggleLargeOn => '\uE5B1';

    public static char toggleOff => '\uF204';

    public static char toggleOn => '\uF205';

    public static char toilet => '\uF7D8';

    public static char toiletPaper => '\uF71E';

    public static char toiletPaperBlank => '\uF71F';

    public static char toiletPaperBlankUnder => '\uE29F';

    public static char toiletPaperCheck => '\uE5B2';

    public static char toiletPaperSlash => '\uE072';

    public static char toiletPaperUnder => '\uE2A0';

    public static char toiletPaperUnderSlash => '\uE2A1';

    public static char toiletPaperXmark => '\uE5B3';

    public static char toiletPortable => '\uE583';

    public static char toiletsPortable => '\uE584';

    public static char tomato => '\uE330';

    public static char tombstone => '\uF720';

    public static char tombstoneBlank => '\uF721';

    public static char toolbox => '\uF552';

    public static char tooth => '\uF5C9';

    public static char toothbrush => '\uF635';

    public static char toriiGate => '\uF6A1';

    public static char tornado => '\uF76F';

    public static char towerBroadcast => '\uF519';

    public static char towerCell => '\uE585';

    public static char towerControl => '\uE2A2';

    public static char towerObservation => '\uE586';

    public static char tractor => '\uF722';

    public static char trademark => '\uF25C';

    public static char trafficCone => '\uF636';

    public static char trafficLight => '\uF637';

    /// <summary>
    /// trafficLight, trafficLightGo, trafficLightSlow and trafficLightStop run from U+F637 to
    /// U+F63A in name order, but this is specific to these four literals.
    /// </summary>
    public static char trafficLightGo => '\uF638';

    public static char trafficLightSlow => '\uF639';

    public static char trafficLightStop => '\uF63A';

    public static char trailer => '\uE041';

    public static char train => '\uF238';

    public static char trainSubway => '\uF239';

    public static char trainSubwayTunnel => '\uE2A3';

    public static char trainTrack => '\uE453';

    public static char trainTram => '\uE5B4';

    public static char trainTunnel => '\uE454';

    public static char transformerBolt => '\uE2A4';

    public static char transgender => '\uF225';

    /// <summary>
    /// transporter1 to transporter3 are consecutive at U+E043 to U+E045, but transporter4 restarts
    /// at U+E2A5 and the run continues to transporter7 at U+E2A8. One offset therefore cannot turn
    /// an index into a value. Regular.transporter1 + 3 gives 0xE046, which is transporterEmpty, not
    /// transporter4.
    /// </summary>
    public static char transporter => '\uE042';

    public static char transporter1 => '\uE043';

    public static char transporter2 => '\uE044';

    public static char transporter3 => '\uE045';

    public static char transporter4 => '\uE2A5';

    public static char transporter5 => '\uE2A6';

    public static char transporter6 => '\uE2A7';

    public static char transporter7 => '\uE2A8';

    public static char transporterEmpty => '\uE046';

    public static char trash => '\uF1F8';

    public static char trashArrowUp => '\uF829';

    public static char trashCan => '\uF2ED';

    public static char trashCanArrowUp => '\uF82A';

    /// <summary>
    /// The trash and trashCan names form two parallel sets with different values; for example,
    /// trashCanCheck is U+E2A9 while trashCheck is U+E2AF. Code that picks one set must use that
    /// set's members throughout.
    /// </summary>
    public static char trashCanCheck => '\uE2A9';

    public static char trashCanClock => '\uE2AA';

    public static char trashCanList => '\uE2AB';

    public static char trashCanPlus => '\uE2AC';

    public static char trashCanSlash => '\uE2AD';

    public static char trashCanUndo => '\uF896';

    public static char trashCanXmark => '\uE2AE';

    public static char trashCheck => '\uE2AF';

    public static char trashClock => '\uE2B0';

    public static char trashList => '\uE2B1';

    public static char trashPlus => '\uE2B2';

    public static char trashSlash => '\uE2B3';

    public static char trashUndo => '\uF895';

    public static char trashXmark => '\uE2B4';

    public static char treasureChest => '\uF723';

    public static char tree => '\uF1BB';

    public static char treeChristmas => '\uF7DB';

    public static char treeCity => '\uE587';

    public static char treeDeciduous => '\uF400';

    public static char treeDecorated => '\uF7DC';

    public static char treeLarge => '\uF7DD';

    public static char treePalm => '\uF82B';

    public static char trees => '\uF724';

    public static char triangle => '\uF2EC';

    public static char triangleExclamation => '\uF071';

    public static char triangleInstrument => '\uF8E2';

    public static char trianglePersonDigging => '\uF85D';

    public static char tricycle => '\uE5C3';

    public static char tricycleAdult => '\uE5C4';

    public static char trillium => '\uE588';

    public static char trophy => '\uF091';

    public static char trophyStar => '\uF2EB';

    public static char trowel => '\uE589';

    public static char trowelBricks => '\uE58A';

    public static char truck => '\uF0D1';

    public static char truckArrowRight => '\uE58B';

    public static char truckBolt => '\uE3D0';

    public static char truckClock => '\uF48C';

    public static char truckContainer => '\uF4DC';

    public static char truckContainerEmpty => '\uE2B5';

    public static char truckDroplet => '\uE58C';

    public static char truckFast => '\uF48B';

    public static char truckField => '\uE58D';

    public static char truckFieldUn => '\uE58E';

    public static char truckFire => '\uE65A';

    public static char truckFlatbed => '\uE2B6';

    public static char truckFront => '\uE2B7';

    public static char truckLadder => '\uE657';

    public static char truckMedical => '\uF0F9';

    public static char truckMonster => '\uF63B';

    public static char truckMoving => '\uF4DF';

    public static char truckPickup => '\uF63C';

    public static char truckPlane => '\uE58F';

    public static char truckPlow => '\uF7DE';

    public static char truckRamp => '\uF4E0';

    public static char truckRampBox => '\uF4DE';

    public static char truckRampCouch => '\uF4DD';

    public static char truckTow => '\uE2B8';

    public static char truckUtensils => '\uE628';

    public static char trumpet => '\uF8E3';

    public static char tty => '\uF1E4';

    public static char ttyAnswer => '\uE2B9';

    public static char tugrikSign => '\uE2BA';

    public static char turkey => '\uF725';

    public static char turkishLiraSign => '\uE2BB';

    public static char turnDown => '\uF3BE';

    public static char turnDownLeft => '\uE331';

    public static char turnDownRight => '\uE455';

    public static char turnLeft => '\uE636';

    public static char turnLeftDown => '\uE637';

    public static char turnLeftUp => '\uE638';

    public static char turnRight => '\uE639';

    public static char turnUp => '\uF3BF';

    public static char turntable => '\uF8E4';

    public static char turtle => '\uF726';

    /// <summary>
    /// The two-letter tv returns U+F26C. It sorts ahead of tvMusic and tvRetro because it is a
    /// prefix of both.
    /// </summary>
    public static char tv => '\uF26C';

    public static char tvMusic => '\uF8E6';

    public static char tvRetro => '\uF401';

    public static char typewriter => '\uF8E7';

    /// <summary>
    /// Like t, this returns a plain ASCII capital, here U (0x55), rather than a Private Use Area
    /// value. t and u are one code point apart, matching their letters, which the lettered squares
    /// do not do.
    /// </summary>
    public static char u => 'U';

    public static char ufo => '\uE047';

    public static char ufoBeam => '\uE048';

    public static char umbrella => '\uF0E9';

    public static char umbrellaBeach => '\uF5CA';

    public static char umbrellaSimple => '\uE2BC';

    public static char underline => '\uF0CD';

    public static char unicorn => '\uF727';

    public static char uniformMartialArts => '\uE3D1';

    public static char union => '\uF6A2';

    public static char universalAccess => '\uF29A';

    public static char unlock => '\uF09C';

    public static char unlockKeyhole => '\uF13E';

    public static char up => '\uF357';

    public static char upDown => '\uF338';

    public static char upDownLeftRight => '\uF0B2';

    public static char upFromBracket => '\uE590';

    public static char upFromDottedLine => '\uE456';

    public static char upFromLine => '\uF346';

    public static char upLeft => '\uE2BD';

    public static char upLong => '\uF30C';

    public static char upRight => '\uE2BE';

    public static char upRightAndDownLeftFromCenter => '\uF424';

    public static char upRightFromSquare => '\uF35D';

    public static char upToDottedLine => '\uE457';

    public static char upToLine => '\uF34D';

    public static char upload => '\uF093';

    public static char usbDrive => '\uF8E9';

    public static char user => '\uF007';

    public static char userAlien => '\uE04A';

    public static char userAstronaut => '\uF4FB';

    public static char userBountyHunter => '\uE2BF';

    public static char userCheck => '\uF4FC';

    public static char userChef => '\uE3D2';

    public static char userClock => '\uF4FD';

    public static char userCowboy => '\uF8EA';

    public static char userCrown => '\uF6A4';

    public static char userDoctor => '\uF0F0';

    public static char userDoctorHair => '\uE458';

    public static char userDoctorHairLong => '\uE459';

    public static char userDoctorMessage => '\uF82E';

    public static char userGear => '\uF4FE';

    public static char userGraduate => '\uF501';

    public static char userGroup => '\uF500';

    public static char userGroupCrown => '\uF6A5';

    public static char userGroupSimple => '\uE603';

    public static char userHair => '\uE45A';

    public static char userHairBuns => '\uE3D3';

    public static char userHairLong => '\uE45B';

    public static char userHairMullet => '\uE45C';

    public static char userHeadset => '\uF82D';

    public static char userHelmetSafety => '\uF82C';

    public static char userInjured => '\uF728';

    public static char userLarge => '\uF406';

    public static char userLargeSlash => '\uF4FA';

    public static char userLock => '\uF502';

    public static char userMagnifyingGlass => '\uE5C5';

    public static char userMinus => '\uF503';

    public static char userMusic => '\uF8EB';

    public static char userNinja => '\uF504';

    public static char userNurse => '\uF82F';

    public static char userNurseHair => '\uE45D';

    public static char userNurseHairLong => '\uE45E';

    public static char userPen => '\uF4FF';

    public static char userPilot => '\uE2C0';

    public static char userPilotTie => '\uE2C1';

    public static char userPlus => '\uF234';

    public static char userPolice => '\uE333';

    public static char userPoliceTie => '\uE334';

    public static char userRobot => '\uE04B';

    public static char userRobotXmarks => '\uE4A7';

    public static char userSecret => '\uF21B';

    public static char userShakespeare => '\uE2C2';

    public static char userShield => '\uF505';

    public static char userSlash => '\uF506';

    public static char userTag => '\uF507';

    public static char userTie => '\uF508';

    public static char userTieHair => '\uE45F';

    public static char userTieHairLong => '\uE460';

    public static char userUnlock => '\uE058';

    public static char userVisor => '\uE04C';

    public static char userVneck => '\uE461';

    public static char userVneckHair => '\uE462';

    public static char userVneckHairLong => '\uE463';

    public static char userXmark => '\uF235';

    /// <summary>
    /// users (U+F0C0) is a separate member from user (U+F007). It sorts after userXmark because
    /// lowercase s (0x73) ranks above capital X (0x58), and the usersBetweenLines, usersGear and
    /// usersLine entries follow it for the same reason.
    /// </summary>
    public static char users => '\uF0C0';

    public static char usersBetweenLines => '\uE591';

    public static char usersGear => '\uF509';

    /// <summary>
    /// usersLine (U+E592) sorts ordinally last among the members listed here, just before the class
    /// body closes.
    /// </summary>
    public static char usersLine => '\uE592';
}

namespace Obmerio.FontAwesome.FontIcons;

public static partial class Regular
{
    /// <summary>
    /// Each member is an expression-bodied static property with only a getter, so every read
    /// evaluates the literal and returns a char by value, with nothing stored or cached. Because
    /// these are properties rather than const fields, they cannot appear in switch case labels,
    /// attribute arguments or anywhere else that demands a compile-time constant. Turning them into
    /// const would allow that, but would also bake the values into each calling assembly when that
    /// assembly is compiled. The class is static and partial, so it has no instances, and any other
    /// partial declaration of Regular must not reuse these names.
    /// </summary>
    public static char cameraWebSlash => '\uF833';
    public static char campfire => '\uF6BA';
    public static char campground => '\uF6BB';
    public static char canFood => '\uE3E6';
    public static char candleHolder => '\uF6BC';
    public static char candy => '\uE3E7';
    public static char candyBar => '\uE3E8';
    public static char candyCane => '\uF786';
    public static char candyCorn => '\uF6BD';
    public static char cannabis => '\uF55F';
    public static char cannon => '\uE642';
    public static char capsules => '\uF46B';
    /// <summary>
    /// A char is a numeric type in C#, so joining two of these with + adds their code units and
    /// yields an int, not text. For example, Regular.car + Regular.cat evaluates 0xF1B9 + 0xF6BE =
    /// 0x1E877, which is a number. To build a string of several glyphs, use string.Concat, an
    /// interpolated string such as $"{a}{b}", or call ToString on each char.
    /// </summary>
    public static char car => '\uF1B9';
    public static char carBattery => '\uF5DF';
    public static char carBolt => '\uE341';
    public static char carBuilding => '\uF859';
    public static char carBump => '\uF5E0';
    public static char carBurst => '\uF5E1';
    public static char carBus => '\uF85A';
    public static char carCircleBolt => '\uE342';
    public static char carGarage => '\uF5E2';
    public static char carMirrors => '\uE343';
    public static char carOn => '\uE4DD';
    public static char carRear => '\uF5DE';
    public static char carSide => '\uF5E4';
    public static char carSideBolt => '\uE344';
    public static char carTilt => '\uF5E5';
    public static char carTunnel => '\uE4DE';
    public static char carWash => '\uF5E6';
    public static char carWrench => '\uF5E3';
    public static char caravan => '\uF8FF';
    public static char caravanSimple => '\uE000';
    public static char cardClub => '\uE3E9';
    public static char cardDiamond => '\uE3EA';
    public static char cardHeart => '\uE3EB';
    public static char cardSpade => '\uE3EC';
    public static char cards => '\uE3ED';
    public static char cardsBlank => '\uE4DF';
    /// <summary>
    /// The four caret members show that value order and name order differ. By name they run Down,
    /// Left, Right, Up, but by code point Down is F0D7, Up is F0D8, Left is F0D9 and Right is F0DA.
    /// Never compute one member's value from another's by adding an offset.
    /// </summary>
    public static char caretDown => '\uF0D7';
    public static char caretLeft => '\uF0D9';
    public static char caretRight => '\uF0DA';
    public static char caretUp => '\uF0D8';
    public static char carrot => '\uF787';
    public static char cars => '\uF85B';
    public static char cartArrowDown => '\uF218';
    public static char cartArrowUp => '\uE3EE';
    public static char cartCircleArrowDown => '\uE3EF';
    public static char cartCircleArrowUp => '\uE3F0';
    public static char cartCircleCheck => '\uE3F1';
    public static char cartCircleExclamation => '\uE3F2';
    public static char cartCirclePlus => '\uE3F3';
    public static char cartCircleXmark => '\uE3F4';
    public static char cartFlatbed => '\uF474';
    public static char cartFlatbedBoxes => '\uF475';
    public static char cartFlatbedEmpty => '\uF476';
    public static char cartFlatbedSuitcase => '\uF59D';
    public static char cartMinus => '\uE0DB';
    /// <summary>
    /// cartPlus returns F217 and cartArrowDown returns F218, so adjacent code points can sit
    /// thirteen lines apart once the names are sorted.
    /// </summary>
    public static char cartPlus => '\uF217';
    public static char cartShopping => '\uF07A';
    public static char cartShoppingFast => '\uE0DC';
    public static char cartXmark => '\uE0DD';
    public static char cashRegister => '\uF788';
    public static char cassetteBetamax => '\uF8A4';
    public static char cassetteTape => '\uF8AB';
    public static char cassetteVhs => '\uF8EC';
    public static char castle => '\uE0DE';
    public static char cat => '\uF6BE';
    public static char catSpace => '\uE001';
    public static char cauldron => '\uF6BF';
    public static char cediSign => '\uE0DF';
    public static char centSign => '\uE3F5';
    public static char certificate => '\uF0A3';
    public static char chair => '\uF6C0';
    public static char chairOffice => '\uF6C1';
    public static char chalkboard => '\uF51B';
    public static char chalkboardUser => '\uF51C';
    public static char champagneGlass => '\uF79E';
    public static char champagneGlasses => '\uF79F';
    public static char chargingStation => '\uF5E7';
    public static char chartArea => '\uF1FE';
    public static char chartBar => '\uF080';
    public static char chartBullet => '\uE0E1';
    public static char chartCandlestick => '\uE0E2';
    public static char chartColumn => '\uE0E3';
    public static char chartGantt => '\uE0E4';
    public static char chartKanban => '\uE64F';
    public static char chartLine => '\uF201';
    public static char chartLineDown => '\uF64D';
    public static char chartLineUp => '\uE0E5';
    public static char chartLineUpDown => '\uE5D7';
    public static char chartMixed => '\uF643';
    public static char chartMixedUpCircleCurrency => '\uE5D8';
    public static char chartMixedUpCircleDollar => '\uE5D9';
    public static char chartNetwork => '\uF78A';
    public static char chartPie => '\uF200';
    public static char chartPieSimple => '\uF64E';
    public static char chartPieSimpleCircleCurrency => '\uE604';
    public static char chartPieSimpleCircleDollar => '\uE605';
    public static char chartPyramid => '\uE0E6';
    public static char chartRadar => '\uE0E7';
    public static char chartScatter => '\uF7EE';
    /// <summary>
    /// chartScatter3d sorts before chartScatterBubble because the digit 3 (0x33) is below the
    /// letter B (0x42) in ordinal comparison. Callers must spell the lowercase d exactly, since C#
    /// identifiers are case-sensitive.
    /// </summary>
    public static char chartScatter3d => '\uE0E8';
    public static char chartScatterBubble => '\uE0E9';
    public static char chartSimple => '\uE473';
    public static char chartSimpleHorizontal => '\uE474';
    public static char chartTreeMap => '\uE0EA';
    public static char chartUser => '\uF6A3';
    public static char chartWaterfall => '\uE0EB';
    public static char check => '\uF00C';
    public static char checkDouble => '\uF560';
    public static char checkToSlot => '\uF772';
    public static char cheese => '\uF7EF';
    public static char cheeseSwiss => '\uF7F0';
    public static char cherries => '\uE0EC';
    /// <summary>
    /// The sixteen chess members, from chess through chessRookPiece, take the sixteen consecutive
    /// values F439 to F448 in the same order as their names. That pattern holds only because each
    /// line carries its own literal, so any edit inside this run must check the neighbouring values
    /// by hand.
    /// </summary>
    public static char chess => '\uF439';
    public static char chessBishop => '\uF43A';
    public static char chessBishopPiece => '\uF43B';
    public static char chessBoard => '\uF43C';
    public static char chessClock => '\uF43D';
    public static char chessClockFlip => '\uF43E';
    public static char chessKing => '\uF43F';
    public static char chessKingPiece => '\uF440';
    public static char chessKnight => '\uF441';
    public static char chessKnightPiece => '\uF442';
    public static char chessPawn => '\uF443';
    public static char chessPawnPiece => '\uF444';
    public static char chessQueen => '\uF445';
    public static char chessQueenPiece => '\uF446';
    public static char chessRook => '\uF447';
    public static char chessRookPiece => '\uF448';
    public static char chestnut => '\uE3F6';
    public static char chevronDown => '\uF078';
    public static char chevronLeft => '\uF053';
    public static char chevronRight => '\uF054';
    public static char chevronUp => '\uF077';
    public static char chevronsDown => '\uF322';
    public static char chevronsLeft => '\uF323';
    public static char chevronsRight => '\uF324';
    public static char chevronsUp => '\uF325';
    public static char chfSign => '\uE602';
    public static char child => '\uF1AE';
    public static char childCombatant => '\uE4E0';
    public static char childDress => '\uE59C';
    public static char childReaching => '\uE59D';
    public static char children => '\uE4E1';
    public static char chimney => '\uF78B';
    public static char chopsticks => '\uE3F7';
    public static char church => '\uF51D';
    public static char circle => '\uF111';
    /// <summary>
    /// circle0 through circle9 run consecutively from E0ED to E0F6, and circleA continues at E0F7,
    /// because ordinal comparison puts digits (0x30 to 0x39) before uppercase letters. The lettered
    /// circles then interleave with other circle names. For example, circleAmpersand and four arrow
    /// members take E0F8 to E0FC, so circleB lands at E0FD, six code points past circleA.
    /// </summary>
    public static char circle0 => '\uE0ED';
    public static char circle1 => '\uE0EE';
    public static char circle2 => '\uE0EF';
    public static char circle3 => '\uE0F0';
    public static char circle4 => '\uE0F1';
    public static char circle5 => '\uE0F2';
    public static char circle6 => '\uE0F3';
    public static char circle7 => '\uE0F4';
    public static char circle8 => '\uE0F5';
    public static char circle9 => '\uE0F6';
    public static char circleA => '\uE0F7';
    public static char circleAmpersand => '\uE0F8';
    public static char circleArrowDown => '\uF0AB';
    public static char circleArrowDownLeft => '\uE0F9';
    public static char circleArrowDownRight => '\uE0FA';
    public static char circleArrowLeft => '\uF0A8';
    public static char circleArrowRight => '\uF0A9';
    public static char circleArrowUp => '\uF0AA';
    public static char circleArrowUpLeft => '\uE0FB';
    public static char circleArrowUpRight => '\uE0FC';
    public static char circleB => '\uE0FD';
    public static char circleBolt => '\uE0FE';
    public static char circleBookOpen => '\uE0FF';
    public static char circleBookmark => '\uE100';
    public static char circleC => '\uE101';
    public static char circleCalendar => '\uE102';
    public static char circleCamera => '\uE103';
    public static char circleCaretDown => '\uF32D';
    public static char circleCaretLeft => '\uF32E';
    /// <summary>
    /// circleCaretLeft is F32E and circleCaretRight is F330, skipping F32F. Even runs that look
    /// consecutive can therefore have gaps, so copy each literal rather than deriving it.
    /// </summary>
    public static char circleCaretRight => '\uF330';
    public static char circleCaretUp => '\uF331';
    public static char circleCheck => '\uF058';
    public static char circleChevronDown => '\uF13A';
    public static char circleChevronLeft => '\uF137';
    public static char circleChevronRight => '\uF138';
    public static char circleChevronUp => '\uF139';
    public static char circleD => '\uE104';
    public static char circleDashed => '\uE105';
    public static char circleDivide => '\uE106';
    public static char circleDollar => '\uF2E8';
    public static char circleDollarToSlot => '\uF4B9';
    public static char circleDot => '\uF192';
    public static char circleDown => '\uF358';
    public static char circleDownLeft => '\uE107';
    public static char circleDownRight => '\uE108';
    public static char circleE => '\uE109';
    public static char circleEllipsis => '\uE10A';
    public static char circleEllipsisVertical => '\uE10B';
    public static char circleEnvelope => '\uE10C';
    public static char circleEuro => '\uE5CE';
    public static char circleExclamation => '\uF06A';
    public static char circleExclamationCheck => '\uE10D';
    public static char circleF => '\uE10E';
    public static char circleG => '\uE10F';
    public static char circleH => '\uF47E';
    public static char circleHalf => '\uE110';
    public static char circleHalfStroke => '\uF042';
    public static char circleHeart => '\uF4C7';
    public static char circleI => '\uE111';
    public static char circleInfo => '\uF05A';
    public static char circleJ => '\uE112';
    public static char circleK => '\uE113';
    public static char circleL => '\uE114';
    public static char circleLeft => '\uF359';
    public static char circleLocationArrow => '\uF602';
    public static char circleM => '\uE115';
    public static char circleMicrophone => '\uE116';
    public static char circleMicrophoneLines => '\uE117';
    public static char circleMinus => '\uF056';
    public static char circleN => '\uE118';
    public static char circleNodes => '\uE4E2';
    public static char circleNotch => '\uF1CE';
    public static char circleO => '\uE119';
    public static char circleP => '\uE11A';
    public static char circleParking => '\uF615';
    public static char circlePause => '\uF28B';
    public static char circlePhone => '\uE11B';
    public static char circlePhoneFlip => '\uE11C';
    public static char circlePhoneHangup => '\uE11D';
    public static char circlePlay => '\uF144';
    public static char circlePlus => '\uF055';
    public static char circleQ => '\uE11E';
    public static char circleQuarter => '\uE11F';
    public static char circleQuarterStroke => '\uE5D3';
    public static char circleQuarters => '\uE3F8';
    public static char circleQuestion => '\uF059';
    public static char circleR => '\uE120';
    public static char circleRadiation => '\uF7BA';
    public static char circleRight => '\uF35A';
    public static char circleS => '\uE121';
    public static char circleSmall => '\uE122';
    /// <summary>
    /// circleSort, circleSortDown and circleSortUp take E030, E031 and E032, a run in name order.
    /// Changing one of them does not move the others, because each property returns its own
    /// literal.
    /// </summary>
    public static char circleSort => '\uE030';
    public static char circleSortDown => '\uE031';
    public static char circleSortUp => '\uE032';
    public static char circleStar => '\uE123';
    public static char circleSterling => '\uE5CF';
    public static char circleStop => '\uF28D';
    public static char circleT => '\uE124';
    public static char circleThreeQuarters => '\uE125';
    public static char circleThreeQuartersStroke => '\uE5D4';
    public static char circleTrash => '\uE126';
    public static char circleU => '\uE127';
    public static char circleUp => '\uF35B';
    public static char circleUpLeft => '\uE128';
    public static char circleUpRight => '\uE129';
    public static char circleUser => '\uF2BD';
    public static char circleV => '\uE12A';
    public static char circleVideo => '\uE12B';
    public static char circleW => '\uE12C';
    public static char circleWaveformLines => '\uE12D';
    public static char circleX => '\uE12E';
    public static char circleXmark => '\uF057';
    public static char circleY => '\uE12F';
    public static char circleYen => '\uE5D0';
    public static char circleZ => '\uE130';
    public static char circlesOverlap => '\uE600';
    public static char citrus => '\uE2F4';
    public static char citrusSlice => '\uE2F5';
    public static char city => '\uF64F';
    public static char clapperboard => '\uE131';
    public static char clapperboardPlay => '\uE132';
    public static char clarinet => '\uF8AD';
    public static char clawMarks => '\uF6C2';
    public static char clipboard => '\uF328';
    public static char clipboardCheck => '\uF46C';
    public static char clipboardList => '\uF46D';
    public static char clipboardListCheck => '\uF737';
    public static char clipboardMedical => '\uE133';
    public static char clipboardPrescription => '\uF5E8';
    public static char clipboardQuestion => '\uE4E3';
    public static char clipboardUser => '\uF7F3';
    public static char clock => '\uF017';
    public static char clockDesk => '\uE134';
    /// <summary>
    /// The twenty-three hour-named clock members, from clockEight to clockTwoThirty, take E345
    /// through E35B in name order. By name, clockRotateLeft sorts between clockOneThirty (E34F) and
    /// clockSeven (E350), yet it returns F1DA. A run ordered by name can therefore hold a member
    /// from a quite different range.
    /// </summary>
    public static char clockEight => '\uE345';
    public static char clockEightThirty => '\uE346';
    public static char clockEleven => '\uE347';
    public static char clockElevenThirty => '\uE348';
    public static char clockFive => '\uE349';
    public static char clockFiveThirty => '\uE34A';
    public static char clockFourThirty => '\uE34B';
    public static char clockNine => '\uE34C';
    public static char clockNineThirty => '\uE34D';
    public static char clockOne => '\uE34E';
    public static char clockOneThirty => '\uE34F';
    public static char clockRotateLeft => '\uF1DA';
    public static char clockSeven => '\uE350';
    public static char clockSevenThirty => '\uE351';
    public static char clockSix => '\uE352';
    public static char clockSixThirty => '\uE353';
    public static char clockTen => '\uE354';
    public static char clockTenThirty => '\uE355';
    public static char clockThree => '\uE356';
    public static char clockThreeThirty => '\uE357';
    public static char clockTwelve => '\uE358';
    public static char clockTwelveThirty => '\uE359';
    public static char clockTwo => '\uE35A';
    public static char clockTwoThirty => '\uE35B';
    public static char clone => '\uF24D';
    public static char closedCaptioning => '\uF20A';
    public static char closedCaptioningSlash => '\uE135';
    public static char clothesHanger => '\uE136';
    public static char cloud => '\uF0C2';
    public static char cloudArrowDown => '\uF0ED';
    public static char cloudArrowUp => '\uF0EE';
    public static char cloudBinary => '\uE601';
    public static char cloudBolt => '\uF76C';
    public static char cloudBoltMoon => '\uF76D';
    public static char cloudBoltSun => '\uF76E';
    public static char cloudCheck => '\uE35C';
    public static char cloudDrizzle => '\uF738';
    public static char cloudExclamation => '\uE491';
    public static char cloudFog => '\uF74E';
    public static char cloudHail => '\uF739';
    public static char cloudHailMixed => '\uF73A';
    public static char cloudMeatball => '\uF73B';
    public static char cloudMinus => '\uE35D';
    public static char cloudMoon => '\uF6C3';
    public static char cloudMoonRain => '\uF73C';
    public static char cloudMusic => '\uF8AE';
    public static char cloudPlus => '\uE35E';
    public static char cloudQuestion => '\uE492';
    public static char cloudRain => '\uF73D';
    public static char cloudRainbow => '\uF73E';
    public static char cloudShowers => '\uF73F';
    public static char cloudShowersHeavy => '\uF740';
    public static char cloudShowersWater => '\uE4E4';
    public static char cloudSlash => '\uE137';
    public static char cloudSleet => '\uF741';
    public static char cloudSnow => '\uF742';
    public static char cloudSun => '\uF6C4';
    public static char cloudSunRain => '\uF743';
    public static char cloudWord => '\uE138';
    public static char cloudXmark => '\uE35F';
    public static char clouds => '\uF744';
    public static char cloudsMoon => '\uF745';
    public static char cloudsSun => '\uF746';
    public static char clover => '\uE139';
    public static char club => '\uF327';
    public static char coconut => '\uE2F6';
    /// <summary>
    /// Short common names such as code, comment, copy and check are ordinary identifiers, not C#
    /// keywords. A caller that imports this class with using static can have them hidden by a local
    /// or parameter of the same name; in that case the qualified form Regular.code still reaches
    /// the member. Any new member whose name is a C# keyword would need an @ prefix.
    /// </summary>
    public static char code => '\uF121';
    public static char codeBranch => '\uF126';
    public static char codeCommit => '\uF386';
    public static char codeCompare => '\uE13A';
    public static char codeFork => '\uE13B';
    public static char codeMerge => '\uF387';
    public static char codePullRequest => '\uE13C';
    public static char codePullRequestClosed => '\uE3F9';
    public static char codePullRequestDraft => '\uE3FA';
    public static char codeSimple => '\uE13D';
    public static char coffeeBean => '\uE13E';
    public static char coffeeBeans => '\uE13F';
    public static char coffeePot => '\uE002';
    public static char coffin => '\uF6C6';
    public static char coffinCross => '\uE051';
    public static char coin => '\uF85C';
    public static char coinBlank => '\uE3FB';
    public static char coinFront => '\uE3FC';
    public static char coinVertical => '\uE3FD';
    public static char coins => '\uF51E';
    /// <summary>
    /// colon returns the ASCII character ':' (U+003A) rather than a Private Use Area code point. It
    /// therefore also renders in ordinary fonts, and it can be mistaken for real text when strings
    /// built from these members are compared or parsed.
    /// </summary>
    public static char colon => ':';
    public static char colonSign => '\uE140';
    public static char columns3 => '\uE361';
    public static char comet => '\uE003';
    /// <summary>
    /// comma, like colon, is the plain ASCII character U+002C, so code that splits a string on ','
    /// also splits on this member's value.
    /// </summary>
    public static char comma => ',';
    public static char command => '\uE142';
    public static char comment => '\uF075';
    public static char commentArrowDown => '\uE143';
    public static char commentArrowUp => '\uE144';
    public static char commentArrowUpRight => '\uE145';
    public static char commentCaptions => '\uE146';
    public static char commentCheck => '\uF4AC';
    public static char commentCode => '\uE147';
    public static char commentDollar => '\uF651';
    public static char commentDots => '\uF4AD';
    public static char commentExclamation => '\uF4AF';
    public static char commentHeart => '\uE5C8';
    public static char commentImage => '\uE148';
    public static char commentLines => '\uF4B0';
    public static char commentMedical => '\uF7F5';
    public static char commentMiddle => '\uE149';
    public static char commentMiddleTop => '\uE14A';
    public static char commentMinus => '\uF4B1';
    public static char commentMusic => '\uF8B0';
    public static char commentPen => '\uF4AE';
    public static char commentPlus => '\uF4B2';
    public static char commentQuestion => '\uE14B';
    public static char commentQuote => '\uE14C';
    public static char commentSlash => '\uF4B3';
    public static char commentSmile => '\uF4B4';
    public static char commentSms => '\uF7CD';
    public static char commentText => '\uE14D';
    public static char commentXmark => '\uF4B5';
    public static char comments => '\uF086';
    public static char commentsDollar => '\uF653';
    public static char commentsQuestion => '\uE14E';
    public static char commentsQuestionCheck => '\uE14F';
    public static char compactDisc => '\uF51F';
    public static char compass => '\uF14E';
    public static char compassDrafting => '\uF568';
    public static char compassSlash => '\uF5E9';
    public static char compress => '\uF066';
    public static char compressWide => '\uF326';
    public static char computer => '\uE4E5';
    public static char computerClassic => '\uF8B1';
    public static char computerMouse => '\uF8CC';
    public static char computerMouseScrollwheel => '\uF8CD';
    public static char computerSpeaker => '\uF8B2';
    public static char containerStorage => '\uF4B7';
    public static char conveyorBelt => '\uF46E';
    public static char conveyorBeltArm => '\uE5F8';
    public static char conveyorBeltBoxes => '\uF46F';
    public static char conveyorBeltEmpty => '\uE150';
    public static char cookie => '\uF563';
    public static char cookieBite => '\uF564';
    /// <summary>
    /// copy is a property, not a method: Regular.copy takes no arguments and only yields the char
    /// F0C5.
    /// </summary>
    public static char copy => '\uF0C5';
    public static char copyright => '\uF1F9';
    public static char corn => '\uF6C7';
    public static char corner => '\uE3FE';
    public static char couch => '\uF4B8';
    public static char courtSport => '\uE643';
    public static char cow => '\uF6C8';
    public static char cowbell => '\uF8B3';
    public static char cowbellCirclePlus => '\uF8B4';
    public static char crab => '\uE3FF';
    public static char crateApple => '\uF6B1';
    public static char crateEmpty => '\uE151';
    public static char creditCard => '\uF09D';
    public static char creditCardBlank => '\uF389';
    public static char creditCardFront => '\uF38A';
    public static char cricketBatBall => '\uF449';
    public static char croissant => '\uF7F6';
    public static char crop => '\uF125';
    public static char cropSimple => '\uF565';
    public static char cross => '\uF654';
    public static char crosshairs => '\uF05B';
    public static char crosshairsSimple => '\uE59F';
    public static char crow => '\uF520';
    public static char crown => '\uF521';
    public static char crutch => '\uF7F7';
    public static char crutches => '\uF7F8';
    public static char cruzeiroSign => '\uE152';
    public static char crystalBall => '\uE362';
    public static char cube => '\uF1B2';
    public static char cubes => '\uF1B3';
    public static char cubesStacked => '\uE4E6';
    public static char cucumber => '\uE401';
    public static char cupStraw => '\uE363';
    public static char cupStrawSwoosh => '\uE364';
    public static char cupTogo => '\uF6C5';
    public static char cupcake => '\uE402';
    public static char curlingStone => '\uF44A';
    public static char custard => '\uE403';
    /// <summary>
    /// d returns the uppercase ASCII letter 'D' (U+0044) even though the member name is lowercase.
    /// Comparing it with 'd' gives false, because char equality compares code units and 0x44
    /// differs from 0x64.
    /// </summary>
    public static char d => 'D';
    public static char dagger => '\uF6CB';
    public static char dash => '\uE404';
    public static char database => '\uF1C0';
    public static char deer => '\uF78E';
    public static char deerRudolph => '\uF78F';
    /// <summary>
    /// deleteLeft (F55A) and deleteRight (E154) come from separate ranges, so paired names do not
    /// imply nearby values.
    /// </summary>
    public static char deleteLeft => '\uF55A';
    public static char deleteRight => '\uE154';
    public static char democrat => '\uF747';
    public static char desktop => '\uF390';
    public static char desktopArrowDown => '\uE155';
    public static char dharmachakra => '\uF655';
    public static char diagramCells => '\uE475';
    public static char diagramLeanCanvas => '\uE156';
    public static char diagramNested => '\uE157';
    public static char diagramNext => '\uE476';
    public static char diagramPredecessor => '\uE477';
    public static char diagramPrevious => '\uE478';
    public static char diagramProject => '\uF542';
    public static char diagramSankey => '\uE158';
    public static char diagramSubtask => '\uE479';
    public static char diagramSuccessor => '\uE47A';
    public static char diagramVenn => '\uE15A';
    public static char dial => '\uE15B';
    public static char dialHigh => '\uE15C';
    public static char dialLow => '\uE15D';
    public static char dialMax => '\uE15E';
    public static char dialMed => '\uE15F';
    public static char dialMedLow => '\uE160';
    public static char dialMin => '\uE161';
    public static char dialOff => '\uE162';
    public static char diamond => '\uF219';
    public static char diamondExclamation => '\uE405';
    public static char diamondHalf => '\uE5B7';
    public static char diamondHalfStroke => '\uE5B8';
    public static char diamondTurnRight => '\uF5EB';
    public static char dice => '\uF522';
    /// <summary>
    /// diceD10, diceD12 and diceD20 sort before diceD4 because ordinal comparison reads the
    /// character '1' or '2' before '4' rather than comparing the numbers. The six diceD members
    /// still take F6CD to F6D2 in that same name order, so D10 is F6CD, D4 is F6D0 and D8 is F6D2.
    /// </summary>
    public static char diceD10 => '\uF6CD';
    public static char diceD12 => '\uF6CE';
    public static char diceD20 => '\uF6CF';
    public static char diceD4 => '\uF6D0';
    public static char diceD6 => '\uF6D1';
    public static char diceD8 => '\uF6D2';
    /// <summary>
    /// diceFive through diceTwo take F523 to F528 in alphabetical order of the number words: Five,
    /// Four, One, Six, Three, Two. As a result, diceOne is F525 rather than the lowest value in the
    /// run.
    /// </summary>
    public static char diceFive => '\uF523';
    public static char diceFour => '\uF524';
    public static char diceOne => '\uF525';
    public static char diceSix => '\uF526';
    public static char diceThree => '\uF527';
    public static char diceTwo => '\uF528';
    public static char dinosaur => '\uE5FE';
    public static char diploma => '\uF5EA';
    public static char discDrive => '\uF8B5';
    public static char disease => '\uF7FA';
    public static char display => '\uE163';
    public static char displayArrowDown => '\uE164';
    /// <summary>
    /// displayChartUp is E5E3, while displayChartUpCircleCurrency and displayChartUpCircleDollar
    /// are E5E5 and E5E6, so E5E4 is skipped inside this run.
    /// </summary>
    public static char displayChartUp => '\uE5E3';
    public static char displayChartUpCircleCurrency => '\uE5E5';
    public static char displayChartUpCircleDollar => '\uE5E6';
    public static char displayCode => '\uE165';
    public static char displayMedical => '\uE166';
    public static char displaySlash => '\uE2FA';
    public static char distributeSpacingHorizontal => '\uE365';
    public static char distributeSpacingVertical => '\uE366';
    /// <summary>
    /// ditto returns the double-quote character U+0022. Inside a char literal it needs no escape,
    /// but the same character written into a regular string literal must be escaped as \", or
    /// doubled in a verbatim string.
    /// </summary>
    public static char ditto => '"';
}

namespace Obmerio.FontAwesome.FontIcons
{
    public static partial class Solid
    {

        public static char objectGroup => '\uF247';

        public static char objectIntersect => '\uE49D';

        public static char objectSubtract => '\uE49E';

        public static char objectUngroup => '\uF248';

        public static char objectUnion => '\uE49F';

        /// <summary>
        /// objectsAlignBottom through objectsColumn happen to run E3BB, E3BC and on up to E3C1, one
        /// step apart in name order. That run is not a rule: octagon is 0xF306 while octagonCheck
        /// is 0xE426. A value therefore can't be derived from its neighbour's by adding one, and a
        /// new entry needs its own code point.
        /// </summary>
        public static char objectsAlignBottom => '\uE3BB';

        public static char objectsAlignCenterHorizontal => '\uE3BC';

        public static char objectsAlignCenterVertical => '\uE3BD';

        public static char objectsAlignLeft => '\uE3BE';

        public static char objectsAlignRight => '\uE3BF';

        public static char objectsAlignTop => '\uE3C0';

        public static char objectsColumn => '\uE3C1';

        /// <summary>
        /// The base name and its variants (Check, Divide, Exclamation, Minus, Plus, Xmark) are
        /// separate properties with unrelated values. No property composes a variant from the base
        /// char, so combining two chars does not yield the variant glyph.
        /// </summary>
        public static char octagon => '\uF306';

        public static char octagonCheck => '\uE426';

        public static char octagonDivide => '\uE203';

        public static char octagonExclamation => '\uE204';

        public static char octagonMinus => '\uF308';

        public static char octagonPlus => '\uF301';

        public static char octagonXmark => '\uF2F0';

        public static char oilCan => '\uF613';

        public static char oilCanDrip => '\uE205';

        public static char oilTemperature => '\uF614';

        public static char oilWell => '\uE532';

        public static char olive => '\uE316';

        public static char oliveBranch => '\uE317';

        public static char om => '\uF679';

        public static char omega => '\uF67A';

        public static char onion => '\uE427';

        public static char option => '\uE318';

        public static char ornament => '\uF7B8';

        public static char otter => '\uF700';

        public static char outdent => '\uF03B';

        public static char outlet => '\uE01C';

        public static char oven => '\uE01D';

        public static char overline => '\uF876';

        /// <summary>
        /// Returns the ASCII capital letter 'P', 0x50 = 80, not a Private Use value. Rendered in
        /// any ordinary font it shows as the letter itself. Case mapping matters here.
        /// Solid.p.ToString().ToLowerInvariant() gives "p", which is 0x70 = 112, a different code
        /// point. By contrast, ToUpperInvariant or ToLowerInvariant leave escaped entries such as
        /// page unchanged, because Private Use characters have no case mapping.
        /// </summary>
        public static char p => 'P';

        public static char page => '\uE428';

        public static char pageCaretDown => '\uE429';

        public static char pageCaretUp => '\uE42A';

        public static char pager => '\uF815';

        public static char paintRoller => '\uF5AA';

        public static char paintbrush => '\uF1FC';

        public static char paintbrushFine => '\uF5A9';

        public static char paintbrushPencil => '\uE206';

        public static char palette => '\uF53F';

        public static char pallet => '\uF482';

        public static char palletBox => '\uE208';

        public static char palletBoxes => '\uF483';

        public static char panFood => '\uE42B';

        public static char panFrying => '\uE42C';

        public static char pancakes => '\uE42D';

        public static char panelEws => '\uE42E';

        public static char panelFire => '\uE42F';

        public static char panorama => '\uE209';

        public static char paperPlane => '\uF1D8';

        public static char paperPlaneTop => '\uE20A';

        public static char paperclip => '\uF0C6';

        public static char paperclipVertical => '\uE3C2';

        public static char parachuteBox => '\uF4CD';

        public static char paragraph => '\uF1DD';

        public static char paragraphLeft => '\uF878';

        public static char partyBell => '\uE31A';

        public static char partyHorn => '\uE31B';

        public static char passport => '\uF5AB';

        public static char paste => '\uF0EA';

        public static char pause => '\uF04C';

        public static char paw => '\uF1B0';

        public static char pawClaws => '\uF702';

        public static char pawSimple => '\uF701';

        public static char peace => '\uF67C';

        public static char peach => '\uE20B';

        public static char peanut => '\uE430';

        public static char peanuts => '\uE431';

        public static char peapod => '\uE31C';

        public static char pear => '\uE20C';

        public static char pedestal => '\uE20D';

        public static char pegasus => '\uF703';

        public static char pen => '\uF304';

        public static char penCircle => '\uE20E';

        public static char penClip => '\uF305';

        public static char penClipSlash => '\uE20F';

        public static char penFancy => '\uF5AC';

        public static char penFancySlash => '\uE210';

        public static char penField => '\uE211';

        public static char penLine => '\uE212';

        public static char penNib => '\uF5AD';

        public static char penNibSlash => '\uE4A1';

        public static char penPaintbrush => '\uF618';

        public static char penRuler => '\uF5AE';

        public static char penSlash => '\uE213';

        public static char penSwirl => '\uE214';

        public static char penToSquare => '\uF044';

        public static char pencil => '\uF303';

        public static char pencilMechanical => '\uE5CA';

        public static char pencilSlash => '\uE215';

        public static char people => '\uE216';

        public static char peopleArrows => '\uE068';

        public static char peopleCarryBox => '\uF4CE';

        public static char peopleDress => '\uE217';

        public static char peopleDressSimple => '\uE218';

        public static char peopleGroup => '\uE533';

        public static char peopleLine => '\uE534';

        public static char peoplePants => '\uE219';

        public static char peoplePantsSimple => '\uE21A';

        public static char peoplePulling => '\uE535';

        public static char peopleRobbery => '\uE536';

        public static char peopleRoof => '\uE537';

        public static char peopleSimple => '\uE21B';

        public static char pepper => '\uE432';

        public static char pepperHot => '\uF816';

        /// <summary>
        /// Returns the ASCII percent sign, 0x25 = 37. char.GetUnicodeCategory reports
        /// OtherPunctuation for it but PrivateUse for escaped entries, so a filter keyed on
        /// category treats the two kinds differently. Inside a custom numeric format string passed
        /// to ToString, '%' multiplies the number by 100. It must be quoted or escaped there to
        /// come out literally.
        /// </summary>
        public static char percent => '%';

        /// <summary>
        /// Returns the ASCII full stop, 0x2E = 46. In a custom numeric format string '.' marks the
        /// decimal point, so, like percent, it has to be quoted there to appear literally.
        /// </summary>
        public static char period => '.';

        /// <summary>
        /// These are static properties, not const fields. Solid.person therefore can't be a switch
        /// case label, an attribute argument or a default parameter value, since each of those
        /// needs a compile-time constant. Code that branches on a received char has to compare with
        /// == or look the char up in a dictionary built from these properties.
        /// </summary>
        public static char person => '\uF183';

        public static char personArrowDownToLine => '\uE538';

        public static char personArrowUpFromLine => '\uE539';

        public static char personBiking => '\uF84A';

        public static char personBikingMountain => '\uF84B';

        public static char personBooth => '\uF756';

        public static char personBreastfeeding => '\uE53A';

        public static char personBurst => '\uE53B';

        public static char personCane => '\uE53C';

        public static char personCarryBox => '\uF4CF';

        public static char personChalkboard => '\uE53D';

        public static char personCircleCheck => '\uE53E';

        public static char personCircleExclamation => '\uE53F';

        public static char personCircleMinus => '\uE540';

        public static char personCirclePlus => '\uE541';

        public static char personCircleQuestion => '\uE542';

        public static char personCircleXmark => '\uE543';

        public static char personDigging => '\uF85E';

        public static char personDolly => '\uF4D0';

        public static char personDollyEmpty => '\uF4D1';

        public static char personDotsFromLine => '\uF470';

        public static char personDress => '\uF182';

        public static char personDressBurst => '\uE544';

        public static char personDressFairy => '\uE607';

        public static char personDressSimple => '\uE21C';

        public static char personDrowning => '\uE545';

        public static char personFairy => '\uE608';

        public static char personFalling => '\uE546';

        public static char personFallingBurst => '\uE547';

        public static char personFromPortal => '\uE023';

        public static char personHalfDress => '\uE548';

        public static char personHarassing => '\uE549';

        public static char personHiking => '\uF6EC';

        public static char personMilitaryPointing => '\uE54A';

        public static char personMilitaryRifle => '\uE54B';

        public static char personMilitaryToPerson => '\uE54C';

        public static char personPinball => '\uE21D';

        public static char personPraying => '\uF683';

        public static char personPregnant => '\uE31E';

        public static char personRays => '\uE54D';

        public static char personRifle => '\uE54E';

        public static char personRunning => '\uF70C';

        public static char personRunningFast => '\uE5FF';

        public static char personSeat => '\uE21E';

        public static char personSeatReclined => '\uE21F';

        public static char personShelter => '\uE54F';

        public static char personSign => '\uF757';

        public static char personSimple => '\uE220';

        public static char personSkating => '\uF7C5';

        public static char personSkiJumping => '\uF7C7';

        public static char personSkiLift => '\uF7C8';

        public static char personSkiing => '\uF7C9';

        public static char personSkiingNordic => '\uF7CA';

        public static char personSledding => '\uF7CB';

        public static char personSnowboarding => '\uF7CE';

        public static char personSnowmobiling => '\uF7D1';

        public static char personSwimming => '\uF5C4';

        public static char personThroughWindow => '\uE5A9';

        public static char personToDoor => '\uE433';

        public static char personToPortal => '\uE022';

        public static char personWalking => '\uF554';

        public static char personWalkingArrowLoopLeft => '\uE551';

        public static char personWalkingArrowRight => '\uE552';

        public static char personWalkingDashedLineArrowRight => '\uE553';

        public static char personWalkingLuggage => '\uE554';

        public static char personWalkingWithCane => '\uF29D';

        public static char pesetaSign => '\uE221';

        public static char pesoSign => '\uE222';

        public static char phone => '\uF095';

        public static char phoneArrowDownLeft => '\uE223';

        public static char phoneArrowRight => '\uE5BE';

        public static char phoneArrowUpRight => '\uE224';

        public static char phoneFlip => '\uF879';

        public static char phoneHangup => '\uE225';

        public static char phoneIntercom => '\uE434';

        public static char phoneMissed => '\uE226';

        public static char phoneOffice => '\uF67D';

        public static char phonePlus => '\uF4D2';

        public static char phoneRotary => '\uF8D3';

        public static char phoneSlash => '\uF3DD';

        public static char phoneVolume => '\uF2A0';

        public static char phoneXmark => '\uE227';

        public static char photoFilm => '\uF87C';

        public static char photoFilmMusic => '\uE228';

        /// <summary>
        /// The name alone does not tell whether a value is a letter or a Private Use escape. pi
        /// returns 0xF67E, while p returns the letter 'P'. Check the literal, not the name, before
        /// assuming how the char prints in a font other than the icon font.
        /// </summary>
        public static char pi => '\uF67E';

        public static char piano => '\uF8D4';

        public static char pianoKeyboard => '\uF8D5';

        public static char pickaxe => '\uE5BF';

        public static char pickleball => '\uE435';

        public static char pie => '\uF705';

        public static char pig => '\uF706';

        public static char piggyBank => '\uF4D3';

        public static char pills => '\uF484';

        public static char pinata => '\uE3C3';

        public static char pinball => '\uE229';

        public static char pineapple => '\uE31F';

        /// <summary>
        /// Returns the ASCII vertical bar, 0x7C = 124, while every pipe-prefixed variant below
        /// returns a Private Use escape. A shared prefix does not imply a shared kind of value.
        /// </summary>
        public static char pipe => '|';

        public static char pipeCircleCheck => '\uE436';

        public static char pipeCollar => '\uE437';

        public static char pipeSection => '\uE438';

        public static char pipeSmoking => '\uE3C4';

        public static char pipeValve => '\uE439';

        public static char pizza => '\uF817';

        public static char pizzaSlice => '\uF818';

        public static char placeOfWorship => '\uF67F';

        public static char plane => '\uF072';

        public static char planeArrival => '\uF5AF';

        public static char planeCircleCheck => '\uE555';

        public static char planeCircleExclamation => '\uE556';

        public static char planeCircleXmark => '\uE557';

        public static char planeDeparture => '\uF5B0';

        public static char planeEngines => '\uF3DE';

        public static char planeLock => '\uE558';

        public static char planeProp => '\uE22B';

        public static char planeSlash => '\uE069';

        public static char planeTail => '\uE22C';

        public static char planeUp => '\uE22D';

        public static char planeUpSlash => '\uE22E';

        public static char planetMoon => '\uE01F';

        public static char planetRinged => '\uE020';

        public static char plantWilt => '\uE5AA';

        public static char plateUtensils => '\uE43B';

        public static char plateWheat => '\uE55A';

        public static char play => '\uF04B';

        public static char playPause => '\uE22F';

        public static char plug => '\uF1E6';

        public static char plugCircleBolt => '\uE55B';

        public static char plugCircleCheck => '\uE55C';

        public static char plugCircleExclamation => '\uE55D';

        public static char plugCircleMinus => '\uE55E';

        public static char plugCirclePlus => '\uE55F';

        public static char plugCircleXmark => '\uE560';

        /// <summary>
        /// Returns the ASCII plus sign, 0x2B = 43, while plusLarge and plusMinus return Private Use
        /// escapes. char.IsSymbol is true for '+', which falls in MathSymbol, and false for the
        /// escaped neighbours.
        /// </summary>
        public static char plus => '+';

        public static char plusLarge => '\uE59E';

        public static char plusMinus => '\uE43C';

        public static char podcast => '\uF2CE';

        public static char podium => '\uF680';

        public static char podiumStar => '\uF758';

        public static char policeBox => '\uE021';

        public static char pollPeople => '\uF759';

        public static char pompebled => '\uE43D';

        public static char poo => '\uF2FE';

        public static char pooStorm => '\uF75A';

        /// <summary>
        /// A digit may appear inside a C# identifier but not as its first character, which is why
        /// the number sits in the middle of this name.
        /// </summary>
        public static char pool8Ball => '\uE3C5';

        public static char poop => '\uF619';

        public static char popcorn => '\uF819';

        public static char popsicle => '\uE43E';

        public static char potFood => '\uE43F';

        public static char potato => '\uE440';

        public static char powerOff => '\uF011';

        public static char prescription => '\uF5B1';

        public static char prescriptionBottle => '\uF485';

        public static char prescriptionBottleMedical => '\uF486';

        public static char prescriptionBottlePill => '\uE5C0';

        public static char presentationScreen => '\uF685';

        public static char pretzel => '\uE441';

        public static char print => '\uF02F';

        public static char printMagnifyingGlass => '\uF81A';

        public static char printSlash => '\uF686';

        public static char projector => '\uF8D6';

        public static char pump => '\uE442';

        public static char pumpMedical => '\uE06A';

        public static char pumpSoap => '\uE06B';

        public static char pumpkin => '\uF707';

        public static char puzzle => '\uE443';

        public static char puzzlePiece => '\uF12E';

        public static char puzzlePieceSimple => '\uE231';

        public static char q => 'Q';

        public static char qrcode => '\uF029';

        /// <summary>
        /// Returns the ASCII question mark, 0x3F = 63. Like plus, period, pipe and slashBack, it is
        /// a regular-expression metacharacter. Any of these chars built into a Regex pattern has to
        /// pass through Regex.Escape first, or '?' would make the preceding element optional
        /// instead of matching the icon's char.
        /// </summary>
        public static char question => '?';

        public static char quoteLeft => '\uF10D';

        public static char quoteRight => '\uF10E';

        public static char quotes => '\uE234';

        /// <summary>
        /// Another uppercase ASCII letter, 'R' = 82. char.IsLetter is true for it, while it is
        /// false for Private Use entries such as rabbit, so code that strips non-letters would keep
        /// this char but drop the escaped ones.
        /// </summary>
        public static char r => 'R';

        public static char rabbit => '\uF708';

        public static char rabbitRunning => '\uF709';

        public static char raccoon => '\uE613';

        public static char racquet => '\uF45A';

        public static char radar => '\uE024';

        public static char radiation => '\uF7B9';

        public static char radio => '\uF8D7';

        public static char radioTuner => '\uF8D8';

        public static char rainbow => '\uF75B';

        public static char raindrops => '\uF75C';

        public static char ram => '\uF70A';

        public static char rampLoading => '\uF4D4';

        public static char rankingStar => '\uE561';

        public static char raygun => '\uE025';

        public static char receipt => '\uF543';

        public static char recordVinyl => '\uF8D9';

        public static char rectangle => '\uF2FA';

        public static char rectangleAd => '\uF641';

        public static char rectangleBarcode => '\uF463';

        public static char rectangleCode => '\uE322';

        public static char rectangleHistory => '\uE4A2';

        public static char rectangleHistoryCirclePlus => '\uE4A3';

        public static char rectangleHistoryCircleUser => '\uE4A4';

        public static char rectangleList => '\uF022';

        public static char rectanglePro => '\uE235';

        public static char rectangleTerminal => '\uE236';

        public static char rectangleVertical => '\uF2FB';

        public static char rectangleVerticalHistory => '\uE237';

        public static char rectangleWide => '\uF2FC';

        public static char rectangleXmark => '\uF410';

        public static char rectanglesMixed => '\uE323';

        public static char recycle => '\uF1B8';

        public static char reel => '\uE238';

        public static char reflectHorizontal => '\uE664';

        public static char reflectVertical => '\uE665';

        public static char refrigerator => '\uE026';

        public static char registered => '\uF25D';

        public static char repeat => '\uF363';

        /// <summary>
        /// The trailing digit is allowed because it is not the first character of the identifier.
        /// Its value 0xF365 is two above repeat's 0xF363, not one, which again shows that related
        /// names do not have consecutive code points.
        /// </summary>
        public static char repeat1 => '\uF365';

        public static char reply => '\uF3E5';

        public static char replyAll => '\uF122';

        public static char replyClock => '\uE239';

        public static char republican => '\uF75E';

        public static char restroom => '\uF7BD';

        public static char restroomSimple => '\uE23A';

        public static char retweet => '\uF079';

        public static char rhombus => '\uE23B';

        public static char ribbon => '\uF4D6';

        public static char right => '\uF356';

        public static char rightFromBracket => '\uF2F5';

        public static char rightFromLine => '\uF347';

        public static char rightLeft => '\uF362';

        public static char rightLeftLarge => '\uE5E1';

        public static char rightLong => '\uF30B';

        public static char rightLongToLine => '\uE444';

        public static char rightToBracket => '\uF2F6';

        public static char rightToLine => '\uF34C';

        public static char ring => '\uF70B';

        public static char ringDiamond => '\uE5AB';

        public static char ringsWedding => '\uF81B';

        public static char road => '\uF018';

        public static char roadBarrier => '\uE562';

        public static char roadBridge => '\uE563';

        public static char roadCircleCheck => '\uE564';

        public static char roadCircleExclamation => '\uE565';

        public static char roadCircleXmark => '\uE566';

        public static char roadLock => '\uE567';

        public static char roadSpikes => '\uE568';

        public static char robot => '\uF544';

        public static char robotAstromech => '\uE2D2';

        public static char rocket => '\uF135';

        public static char rocketLaunch => '\uE027';

        public static char rollerCoaster => '\uE324';

        public static char rotate => '\uF2F1';

        public static char rotateExclamation => '\uE23C';

        public static char rotateLeft => '\uF2EA';

        public static char rotateReverse => '\uE631';

        public static char rotateRight => '\uF2F9';

        public static char route => '\uF4D7';

        public static char routeHighway => '\uF61A';

        public static char routeInterstate => '\uF61B';

        public static char router => '\uF8DA';

        public static char rss => '\uF09E';

        public static char rubleSign => '\uF158';

        public static char rug => '\uE569';

        public static char rugbyBall => '\uE3C6';

        public static char ruler => '\uF545';

        public static char rulerCombined => '\uF546';

        public static char rulerHorizontal => '\uF547';

        public static char rulerTriangle => '\uF61C';

        public static char rulerVertical => '\uF548';

        public static char rupeeSign => '\uF156';

        public static char rupiahSign => '\uE23D';

        public static char rv => '\uF7BE';

        /// <summary>
        /// Uppercase ASCII 'S' = 83. As with p, lower-casing turns it into 's' = 115, so text
        /// holding these chars should not go through case conversion before it is drawn.
        /// </summary>
        public static char s => 'S';

        public static char sack => '\uF81C';

        public static char sackDollar => '\uF81D';

        public static char sackXmark => '\uE56A';

        public static char sailboat => '\uE445';

        public static char salad => '\uF81E';

        public static char saltShaker => '\uE446';

        public static char sandwich => '\uF81F';

        public static char satellite => '\uF7BF';

        public static char satelliteDish => '\uF7C0';

        public static char sausage => '\uF820';

        public static char saxophone => '\uF8DC';

        public static char saxophoneFire => '\uF8DB';

        public static char scaleBalanced => '\uF24E';

        public static char scaleUnbalanced => '\uF515';

        public static char scaleUnbalancedFlip => '\uF516';

        public static char scalpel => '\uF61D';

        public static char scalpelLineDashed => '\uF61E';

        public static char scannerGun => '\uF488';

        public static char scannerImage => '\uF8F3';

        public static char scannerKeyboard => '\uF489';

        public static char scannerTouchscreen => '\uF48A';

        public static char scarecrow => '\uF70D';

        public static char scarf => '\uF7C1';

        public static char school => '\uF549';

        public static char schoolCircleCheck => '\uE56B';

        public static char schoolCircleExclamation => '\uE56C';

        public static char schoolCircleXmark => '\uE56D';

        public static char schoolFlag => '\uE56E';

        public static char schoolLock => '\uE56F';

        public static char scissors => '\uF0C4';

        public static char screenUsers => '\uF63D';

        public static char screencast => '\uE23E';

        public static char screwdriver => '\uF54A';

        public static char screwdriverWrench => '\uF7D9';

        public static char scribble => '\uE23F';

        public static char scroll => '\uF70E';

        public static char scrollOld => '\uF70F';

        public static char scrollTorah => '\uF6A0';

        public static char scrubber => '\uF2F8';

        public static char scythe => '\uF710';

        public static char sdCard => '\uF7C2';

        public static char sdCards => '\uE240';

        public static char seal => '\uE241';

        public static char sealExclamation => '\uE242';

        public static char sealQuestion => '\uE243';

        public static char seatAirline => '\uE244';

        public static char section => '\uE447';

        public static char seedling => '\uF4D8';

        /// <summary>
        /// Returns the ASCII semicolon, 0x3B = 59. char.IsPunctuation is true here but false for
        /// the escaped entries such as sendBack below, whose category is PrivateUse.
        /// </summary>
        public static char semicolon => ';';

        public static char sendBack => '\uF87E';

        public static char sendBackward => '\uF87F';

        public static char sensor => '\uE028';

        public static char sensorCloud => '\uE02C';

        public static char sensorFire => '\uE02A';

        public static char sensorOn => '\uE02B';

        public static char sensorTriangleExclamation => '\uE029';

        public static char server => '\uF233';

        public static char shapes => '\uF61F';

        public static char share => '\uF064';

        public static char shareAll => '\uF367';

        public static char shareFromSquare => '\uF14D';

        public static char shareNodes => '\uF1E0';

        public static char sheep => '\uF711';

        public static char sheetPlastic => '\uE571';

        public static char shekelSign => '\uF20B';

        public static char shelves => '\uF480';

        public static char shelvesEmpty => '\uE246';

        public static char shield => '\uF132';

        public static char shieldCat => '\uE572';

        public static char shieldCheck => '\uF2F7';

        public static char shieldCross => '\uF712';

        public static char shieldDog => '\uE573';

        public static char shieldExclamation => '\uE247';

        public static char shieldHalved => '\uF3ED';

        public static char shieldHeart => '\uE574';

        public static char shieldKeyhole => '\uE248';

        public static char shieldMinus => '\uE249';

        public static char shieldPlus => '\uE24A';

        public static char shieldQuartered => '\uE575';

        public static char shieldSlash => '\uE24B';

        public static char shieldVirus => '\uE06C';

        public static char shieldXmark => '\uE24C';

        public static char ship => '\uF21A';

        public static char shirt => '\uF553';

        public static char shirtLongSleeve => '\uE3C7';

        public static char shirtRunning => '\uE3C8';

        public static char shirtTankTop => '\uE3C9';

        public static char shishKebab => '\uF821';

        public static char shoePrints => '\uF54B';

        public static char shop => '\uF54F';

        public static char shopLock => '\uE4A5';

        public static char shopSlash => '\uE070';

        public static char shovel => '\uF713';

        public static char shovelSnow => '\uF7C3';

        public static char shower => '\uF2CC';

        public static char showerDown => '\uE24D';

        public static char shredder => '\uF68A';

        public static char shrimp => '\uE448';

        public static char shuffle => '\uF074';

        public static char shutters => '\uE449';

        public static char shuttleSpace => '\uF197';

        public static char shuttlecock => '\uF45B';

        public static char sickle => '\uF822';

        public static char sidebar => '\uE24E';

        public static char sidebarFlip => '\uE24F';

        public static char sigma => '\uF68B';

        public static char signHanging => '\uF4D9';

        public static char signPost => '\uE624';

        public static char signPosts => '\uE625';

        public static char signPostsWrench => '\uE626';

        public static char signal => '\uF012';

        public static char signalBars => '\uF690';

        public static char signalBarsFair => '\uF692';

        public static char signalBarsGood => '\uF693';

        public static char signalBarsSlash => '\uF694';

        public static char signalBarsWeak => '\uF691';

        public static char signalFair => '\uF68D';

        public static char signalGood => '\uF68E';

        public static char signalSlash => '\uF695';

        public static char signalStream => '\uF8DD';

        public static char signalStreamSlash => '\uE250';

        public static char signalStrong => '\uF68F';

        public static char signalWeak => '\uF68C';

        public static char signature => '\uF5B7';

        public static char signatureLock => '\uE3CA';

        public static char signatureSlash => '\uE3CB';

        public static char signsPost => '\uF277';

        public static char simCard => '\uF7C4';

        public static char simCards => '\uE251';

        public static char sink => '\uE06D';

        public static char siren => '\uE02D';

        public static char sirenOn => '\uE02E';

        public static char sitemap => '\uF0E8';

        public static char skeleton => '\uF620';

        public static char skeletonRibs => '\uE5CB';

        public static char skiBoot => '\uE3CC';

        public static char skiBootSki => '\uE3CD';

        public static char skull => '\uF54C';

        public static char skullCow => '\uF8DE';

        public static char skullCrossbones => '\uF714';

        /// <summary>
        /// slash returns the Private Use value 0xF715, not the ASCII '/' that slashForward returns.
        /// Code looking for a literal forward slash in text will not match this char.
        /// </summary>
        public static char slash => '\uF715';

        /// <summary>
        /// '\\' is the escape for a single backslash, 0x5C = 92; a bare '\' would not compile
        /// because the backslash starts an escape sequence. When the char is placed into a file
        /// path, Windows path APIs treat it as a directory separator, and inside a Regex pattern it
        /// begins an escape.
        /// </summary>
        public static char slashBack => '\\';

        /// <summary>
        /// Returns the ASCII solidus, 0x2F = 47. Path APIs treat it as a directory separator on
        /// every platform, and it needs no escaping in a char literal, unlike slashBack.
        /// </summary>
        public static char slashForward => '/';

        public static char sleigh => '\uF7CC';

        public static char slider => '\uE252';

        public static char sliders => '\uF1DE';

        public static char slidersSimple => '\uE253';

        public static char slidersUp => '\uF3F1';

        public static char slotMachine => '\uE3CE';

        public static char smog => '\uF75F';

        public static char smoke => '\uF760';

        public static char smoking => '\uF48D';

        public static char snake => '\uF716';

        public static char snooze => '\uF880';

        /// <summary>
        /// Names in this class rise in ordinal order, where uppercase letters sort before lowercase
        /// ones. That is why paintRoller precedes paintbrush, planeUpSlash precedes planetMoon and
        /// shuttleSpace precedes shuttlecock. Placing a new entry by the same ordinal comparison
        /// keeps the list searchable by eye.
        /// </summary>
        public static char snowBlowing => '\uF761';

    }
}

namespace Obmerio.FontAwesome.FontIcons;

/// <summary>Font Awesome solid icon constants.</summary>
public static partial class Solid
{
    /// <summary>Camera Web Slash</summary>
    public static char cameraWebSlash => '\uF833'; // f833 camera-web-slash

    /// <summary>Campfire</summary>
    public static char campfire => '\uF6BA'; // f6ba campfire

    /// <summary>Campground</summary>
    public static char campground => '\uF6BB'; // f6bb campground

    /// <summary>Can Food</summary>
    public static char canFood => '\uE3E6'; // e3e6 can-food

    /// <summary>Candle Holder</summary>
    public static char candleHolder => '\uF6BC'; // f6bc candle-holder

    /// <summary>Candy</summary>
    public static char candy => '\uE3E7'; // e3e7 candy

    /// <summary>Candy Bar</summary>
    public static char candyBar => '\uE3E8'; // e3e8 candy-bar

    /// <summary>Candy Cane</summary>
    public static char candyCane => '\uF786'; // f786 candy-cane

    /// <summary>Candy Corn</summary>
    public static char candyCorn => '\uF6BD'; // f6bd candy-corn

    /// <summary>Cannabis</summary>
    public static char cannabis => '\uF55F'; // f55f cannabis

    /// <summary>Cannon</summary>
    public static char cannon => '\uE642'; // e642 cannon

    /// <summary>Capsules</summary>
    public static char capsules => '\uF46B'; // f46b capsules

    /// <summary>Car</summary>
    public static char car => '\uF1B9'; // f1b9 car

    /// <summary>Car Battery</summary>
    public static char carBattery => '\uF5DF'; // f5df car-battery

    /// <summary>Car Bolt</summary>
    public static char carBolt => '\uE341'; // e341 car-bolt

    /// <summary>Car Building</summary>
    public static char carBuilding => '\uF859'; // f859 car-building

    /// <summary>Car Bump</summary>
    public static char carBump => '\uF5E0'; // f5e0 car-bump

    /// <summary>Car Burst</summary>
    public static char carBurst => '\uF5E1'; // f5e1 car-burst

    /// <summary>Car Bus</summary>
    public static char carBus => '\uF85A'; // f85a car-bus

    /// <summary>Car Circle Bolt</summary>
    public static char carCircleBolt => '\uE342'; // e342 car-circle-bolt

    /// <summary>Car Garage</summary>
    public static char carGarage => '\uF5E2'; // f5e2 car-garage

    /// <summary>Car Mirrors</summary>
    public static char carMirrors => '\uE343'; // e343 car-mirrors

    /// <summary>Car On</summary>
    public static char carOn => '\uE4DD'; // e4dd car-on

    /// <summary>Car Rear</summary>
    public static char carRear => '\uF5DE'; // f5de car-rear

    /// <summary>Car Side</summary>
    public static char carSide => '\uF5E4'; // f5e4 car-side

    /// <summary>Car Side Bolt</summary>
    public static char carSideBolt => '\uE344'; // e344 car-side-bolt

    /// <summary>Car Tilt</summary>
    public static char carTilt => '\uF5E5'; // f5e5 car-tilt

    /// <summary>Car Tunnel</summary>
    public static char carTunnel => '\uE4DE'; // e4de car-tunnel

    /// <summary>Car Wash</summary>
    public static char carWash => '\uF5E6'; // f5e6 car-wash

    /// <summary>Car Wrench</summary>
    public static char carWrench => '\uF5E3'; // f5e3 car-wrench

    /// <summary>Caravan</summary>
    public static char caravan => '\uF8FF'; // f8ff caravan

    /// <summary>Caravan Simple</summary>
    public static char caravanSimple => '\uE000'; // e000 caravan-simple

    /// <summary>Card Club</summary>
    public static char cardClub => '\uE3E9'; // e3e9 card-club

    /// <summary>Card Diamond</summary>
    public static char cardDiamond => '\uE3EA'; // e3ea card-diamond

    /// <summary>Card Heart</summary>
    public static char cardHeart => '\uE3EB'; // e3eb card-heart

    /// <summary>Card Spade</summary>
    public static char cardSpade => '\uE3EC'; // e3ec card-spade

    /// <summary>Cards</summary>
    public static char cards => '\uE3ED'; // e3ed cards

    /// <summary>Cards Blank</summary>
    public static char cardsBlank => '\uE4DF'; // e4df cards-blank

    /// <summary>Caret Down</summary>
    public static char caretDown => '\uF0D7'; // f0d7 caret-down

    /// <summary>Caret Left</summary>
    public static char caretLeft => '\uF0D9'; // f0d9 caret-left

    /// <summary>Caret Right</summary>
    public static char caretRight => '\uF0DA'; // f0da caret-right

    /// <summary>Caret Up</summary>
    public static char caretUp => '\uF0D8'; // f0d8 caret-up

    /// <summary>Carrot</summary>
    public static char carrot => '\uF787'; // f787 carrot

    /// <summary>Cars</summary>
    public static char cars => '\uF85B'; // f85b cars

    /// <summary>Cart Arrow Down</summary>
    public static char cartArrowDown => '\uF218'; // f218 cart-arrow-down

    /// <summary>Cart Arrow Up</summary>
    public static char cartArrowUp => '\uE3EE'; // e3ee cart-arrow-up

    /// <summary>Cart Circle Arrow Down</summary>
    public static char cartCircleArrowDown => '\uE3EF'; // e3ef cart-circle-arrow-down

    /// <summary>Cart Circle Arrow Up</summary>
    public static char cartCircleArrowUp => '\uE3F0'; // e3f0 cart-circle-arrow-up

    /// <summary>Cart Circle Check</summary>
    public static char cartCircleCheck => '\uE3F1'; // e3f1 cart-circle-check

    /// <summary>Cart Circle Exclamation</summary>
    public static char cartCircleExclamation => '\uE3F2'; // e3f2 cart-circle-exclamation

    /// <summary>Cart Circle Plus</summary>
    public static char cartCirclePlus => '\uE3F3'; // e3f3 cart-circle-plus

    /// <summary>Cart Circle Xmark</summary>
    public static char cartCircleXmark => '\uE3F4'; // e3f4 cart-circle-xmark

    /// <summary>Cart Flatbed</summary>
    public static char cartFlatbed => '\uF474'; // f474 cart-flatbed

    /// <summary>Cart Flatbed Boxes</summary>
    public static char cartFlatbedBoxes => '\uF475'; // f475 cart-flatbed-boxes

    /// <summary>Cart Flatbed Empty</summary>
    public static char cartFlatbedEmpty => '\uF476'; // f476 cart-flatbed-empty

    /// <summary>Cart Flatbed Suitcase</summary>
    public static char cartFlatbedSuitcase => '\uF59D'; // f59d cart-flatbed-suitcase

    /// <summary>Cart Minus</summary>
    public static char cartMinus => '\uE0DB'; // e0db cart-minus

    /// <summary>Cart Plus</summary>
    public static char cartPlus => '\uF217'; // f217 cart-plus

    /// <summary>Cart Shopping</summary>
    public static char cartShopping => '\uF07A'; // f07a cart-shopping

    /// <summary>Cart Shopping Fast</summary>
    public static char cartShoppingFast => '\uE0DC'; // e0dc cart-shopping-fast

    /// <summary>Cart Xmark</summary>
    public static char cartXmark => '\uE0DD'; // e0dd cart-xmark

    /// <summary>Cash Register</summary>
    public static char cashRegister => '\uF788'; // f788 cash-register

    /// <summary>Cassette Betamax</summary>
    public static char cassetteBetamax => '\uF8A4'; // f8a4 cassette-betamax

    /// <summary>Cassette Tape</summary>
    public static char cassetteTape => '\uF8AB'; // f8ab cassette-tape

    /// <summary>Cassette Vhs</summary>
    public static char cassetteVhs => '\uF8EC'; // f8ec cassette-vhs

    /// <summary>Castle</summary>
    public static char castle => '\uE0DE'; // e0de castle

    /// <summary>Cat</summary>
    public static char cat => '\uF6BE'; // f6be cat

    /// <summary>Cat Space</summary>
    public static char catSpace => '\uE001'; // e001 cat-space

    /// <summary>Cauldron</summary>
    public static char cauldron => '\uF6BF'; // f6bf cauldron

    /// <summary>Cedi Sign</summary>
    public static char cediSign => '\uE0DF'; // e0df cedi-sign

    /// <summary>Cent Sign</summary>
    public static char centSign => '\uE3F5'; // e3f5 cent-sign

    /// <summary>Certificate</summary>
    public static char certificate => '\uF0A3'; // f0a3 certificate

    /// <summary>Chair</summary>
    public static char chair => '\uF6C0'; // f6c0 chair

    /// <summary>Chair Office</summary>
    public static char chairOffice => '\uF6C1'; // f6c1 chair-office

    /// <summary>Chalkboard</summary>
    public static char chalkboard => '\uF51B'; // f51b chalkboard

    /// <summary>Chalkboard User</summary>
    public static char chalkboardUser => '\uF51C'; // f51c chalkboard-user

    /// <summary>Champagne Glass</summary>
    public static char champagneGlass => '\uF79E'; // f79e champagne-glass

    /// <summary>Champagne Glasses</summary>
    public static char champagneGlasses => '\uF79F'; // f79f champagne-glasses

    /// <summary>Charging Station</summary>
    public static char chargingStation => '\uF5E7'; // f5e7 charging-station

    /// <summary>Chart Area</summary>
    public static char chartArea => '\uF1FE'; // f1fe chart-area

    /// <summary>Chart Bar</summary>
    public static char chartBar => '\uF080'; // f080 chart-bar

    /// <summary>Chart Bullet</summary>
    public static char chartBullet => '\uE0E1'; // e0e1 chart-bullet

    /// <summary>Chart Candlestick</summary>
    public static char chartCandlestick => '\uE0E2'; // e0e2 chart-candlestick

    /// <summary>Chart Column</summary>
    public static char chartColumn => '\uE0E3'; // e0e3 chart-column

    /// <summary>Chart Gantt</summary>
    public static char chartGantt => '\uE0E4'; // e0e4 chart-gantt

    /// <summary>Chart Kanban</summary>
    public static char chartKanban => '\uE64F'; // e64f chart-kanban

    /// <summary>Chart Line</summary>
    public static char chartLine => '\uF201'; // f201 chart-line

    /// <summary>Chart Line Down</summary>
    public static char chartLineDown => '\uF64D'; // f64d chart-line-down

    /// <summary>Chart Line Up</summary>
    public static char chartLineUp => '\uE0E5'; // e0e5 chart-line-up

    /// <summary>Chart Line Up Down</summary>
    public static char chartLineUpDown => '\uE5D7'; // e5d7 chart-line-up-down

    /// <summary>Chart Mixed</summary>
    public static char chartMixed => '\uF643'; // f643 chart-mixed

    /// <summary>Chart Mixed Up Circle Currency</summary>
    public static char chartMixedUpCircleCurrency => '\uE5D8'; // e5d8 chart-mixed-up-circle-currency

    /// <summary>Chart Mixed Up Circle Dollar</summary>
    public static char chartMixedUpCircleDollar => '\uE5D9'; // e5d9 chart-mixed-up-circle-dollar

    /// <summary>Chart Network</summary>
    public static char chartNetwork => '\uF78A'; // f78a chart-network

    /// <summary>Chart Pie</summary>
    public static char chartPie => '\uF200'; // f200 chart-pie

    /// <summary>Chart Pie Simple</summary>
    public static char chartPieSimple => '\uF64E'; // f64e chart-pie-simple

    /// <summary>Chart Pie Simple Circle Currency</summary>
    public static char chartPieSimpleCircleCurrency => '\uE604'; // e604 chart-pie-simple-circle-currency

    /// <summary>Chart Pie Simple Circle Dollar</summary>
    public static char chartPieSimpleCircleDollar => '\uE605'; // e605 chart-pie-simple-circle-dollar

    /// <summary>Chart Pyramid</summary>
    public static char chartPyramid => '\uE0E6'; // e0e6 chart-pyramid

    /// <summary>Chart Radar</summary>
    public static char chartRadar => '\uE0E7'; // e0e7 chart-radar

    /// <summary>Chart Scatter</summary>
    public static char chartScatter => '\uF7EE'; // f7ee chart-scatter

    /// <summary>Chart Scatter 3d</summary>
    public static char chartScatter3d => '\uE0E8'; // e0e8 chart-scatter-3d

    /// <summary>Chart Scatter Bubble</summary>
    public static char chartScatterBubble => '\uE0E9'; // e0e9 chart-scatter-bubble

    /// <summary>Chart Simple</summary>
    public static char chartSimple => '\uE473'; // e473 chart-simple

    /// <summary>Chart Simple Horizontal</summary>
    public static char chartSimpleHorizontal => '\uE474'; // e474 chart-simple-horizontal

    /// <summary>Chart Tree Map</summary>
    public static char chartTreeMap => '\uE0EA'; // e0ea chart-tree-map

    /// <summary>Chart User</summary>
    public static char chartUser => '\uF6A3'; // f6a3 chart-user

    /// <summary>Chart Waterfall</summary>
    public static char chartWaterfall => '\uE0EB'; // e0eb chart-waterfall

    /// <summary>Check</summary>
    public static char check => '\uF00C'; // f00c check

    /// <summary>Check Double</summary>
    public static char checkDouble => '\uF560'; // f560 check-double

    /// <summary>Check To Slot</summary>
    public static char checkToSlot => '\uF772'; // f772 check-to-slot

    /// <summary>Cheese</summary>
    public static char cheese => '\uF7EF'; // f7ef cheese

    /// <summary>Cheese Swiss</summary>
    public static char cheeseSwiss => '\uF7F0'; // f7f0 cheese-swiss

    /// <summary>Cherries</summary>
    public static char cherries => '\uE0EC'; // e0ec cherries

    /// <summary>Chess</summary>
    public static char chess => '\uF439'; // f439 chess

    /// <summary>Chess Bishop</summary>
    public static char chessBishop => '\uF43A'; // f43a chess-bishop

    /// <summary>Chess Bishop Piece</summary>
    public static char chessBishopPiece => '\uF43B'; // f43b chess-bishop-piece

    /// <summary>Chess Board</summary>
    public static char chessBoard => '\uF43C'; // f43c chess-board

    /// <summary>Chess Clock</summary>
    public static char chessClock => '\uF43D'; // f43d chess-clock

    /// <summary>Chess Clock Flip</summary>
    public static char chessClockFlip => '\uF43E'; // f43e chess-clock-flip

    /// <summary>Chess King</summary>
    public static char chessKing => '\uF43F'; // f43f chess-king

    /// <summary>Chess King Piece</summary>
    public static char chessKingPiece => '\uF440'; // f440 chess-king-piece

    /// <summary>Chess Knight</summary>
    public static char chessKnight => '\uF441'; // f441 chess-knight

    /// <summary>Chess Knight Piece</summary>
    public static char chessKnightPiece => '\uF442'; // f442 chess-knight-piece

    /// <summary>Chess Pawn</summary>
    public static char chessPawn => '\uF443'; // f443 chess-pawn

    /// <summary>Chess Pawn Piece</summary>
    public static char chessPawnPiece => '\uF444'; // f444 chess-pawn-piece

    /// <summary>Chess Queen</summary>
    public static char chessQueen => '\uF445'; // f445 chess-queen

    /// <summary>Chess Queen Piece</summary>
    public static char chessQueenPiece => '\uF446'; // f446 chess-queen-piece

    /// <summary>Chess Rook</summary>
    public static char chessRook => '\uF447'; // f447 chess-rook

    /// <summary>Chess Rook Piece</summary>
    public static char chessRookPiece => '\uF448'; // f448 chess-rook-piece

    /// <summary>Chestnut</summary>
    public static char chestnut => '\uE3F6'; // e3f6 chestnut

    /// <summary>Chevron Down</summary>
    public static char chevronDown => '\uF078'; // f078 chevron-down

    /// <summary>Chevron Left</summary>
    public static char chevronLeft => '\uF053'; // f053 chevron-left

    /// <summary>Chevron Right</summary>
    public static char chevronRight => '\uF054'; // f054 chevron-right

    /// <summary>Chevron Up</summary>
    public static char chevronUp => '\uF077'; // f077 chevron-up

    /// <summary>Chevrons Down</summary>
    public static char chevronsDown => '\uF322'; // f322 chevrons-down

    /// <summary>Chevrons Left</summary>
    public static char chevronsLeft => '\uF323'; // f323 chevrons-left

    /// <summary>Chevrons Right</summary>
    public static char chevronsRight => '\uF324'; // f324 chevrons-right

    /// <summary>Chevrons Up</summary>
    public static char chevronsUp => '\uF325'; // f325 chevrons-up

    /// <summary>Chf Sign</summary>
    public static char chfSign => '\uE602'; // e602 chf-sign

    /// <summary>Child</summary>
    public static char child => '\uF1AE'; // f1ae child

    /// <summary>Child Combatant</summary>
    public static char childCombatant => '\uE4E0'; // e4e0 child-combatant

    /// <summary>Child Dress</summary>
    public static char childDress => '\uE59C'; // e59c child-dress

    /// <summary>Child Reaching</summary>
    public static char childReaching => '\uE59D'; // e59d child-reaching

    /// <summary>Children</summary>
    public static char children => '\uE4E1'; // e4e1 children

    /// <summary>Chimney</summary>
    public static char chimney => '\uF78B'; // f78b chimney

    /// <summary>Chopsticks</summary>
    public static char chopsticks => '\uE3F7'; // e3f7 chopsticks

    /// <summary>Church</summary>
    public static char church => '\uF51D'; // f51d church

    /// <summary>Circle</summary>
    public static char circle => '\uF111'; // f111 circle

    /// <summary>Circle 0</summary>
    public static char circle0 => '\uE0ED'; // e0ed circle-0

    /// <summary>Circle 1</summary>
    public static char circle1 => '\uE0EE'; // e0ee circle-1

    /// <summary>Circle 2</summary>
    public static char circle2 => '\uE0EF'; // e0ef circle-2

    /// <summary>Circle 3</summary>
    public static char circle3 => '\uE0F0'; // e0f0 circle-3

    /// <summary>Circle 4</summary>
    public static char circle4 => '\uE0F1'; // e0f1 circle-4

    /// <summary>Circle 5</summary>
    public static char circle5 => '\uE0F2'; // e0f2 circle-5

    /// <summary>Circle 6</summary>
    public static char circle6 => '\uE0F3'; // e0f3 circle-6

    /// <summary>Circle 7</summary>
    public static char circle7 => '\uE0F4'; // e0f4 circle-7

    /// <summary>Circle 8</summary>
    public static char circle8 => '\uE0F5'; // e0f5 circle-8

    /// <summary>Circle 9</summary>
    public static char circle9 => '\uE0F6'; // e0f6 circle-9

    /// <summary>Circle A</summary>
    public static char circleA => '\uE0F7'; // e0f7 circle-a

    /// <summary>Circle Ampersand</summary>
    public static char circleAmpersand => '\uE0F8'; // e0f8 circle-ampersand

    /// <summary>Circle Arrow Down</summary>
    public static char circleArrowDown => '\uF0AB'; // f0ab circle-arrow-down

    /// <summary>Circle Arrow Down Left</summary>
    public static char circleArrowDownLeft => '\uE0F9'; // e0f9 circle-arrow-down-left

    /// <summary>Circle Arrow Down Right</summary>
    public static char circleArrowDownRight => '\uE0FA'; // e0fa circle-arrow-down-right

    /// <summary>Circle Arrow Left</summary>
    public static char circleArrowLeft => '\uF0A8'; // f0a8 circle-arrow-left

    /// <summary>Circle Arrow Right</summary>
    public static char circleArrowRight => '\uF0A9'; // f0a9 circle-arrow-right

    /// <summary>Circle Arrow Up</summary>
    public static char circleArrowUp => '\uF0AA'; // f0aa circle-arrow-up

    /// <summary>Circle Arrow Up Left</summary>
    public static char circleArrowUpLeft => '\uE0FB'; // e0fb circle-arrow-up-left

    /// <summary>Circle Arrow Up Right</summary>
    public static char circleArrowUpRight => '\uE0FC'; // e0fc circle-arrow-up-right

    /// <summary>Circle B</summary>
    public static char circleB => '\uE0FD'; // e0fd circle-b

    /// <summary>Circle Bolt</summary>
    public static char circleBolt => '\uE0FE'; // e0fe circle-bolt

    /// <summary>Circle Book Open</summary>
    public static char circleBookOpen => '\uE0FF'; // e0ff circle-book-open

    /// <summary>Circle Bookmark</summary>
    public static char circleBookmark => '\uE100'; // e100 circle-bookmark

    /// <summary>Circle C</summary>
    public static char circleC => '\uE101'; // e101 circle-c

    /// <summary>Circle Calendar</summary>
    public static char circleCalendar => '\uE102'; // e102 circle-calendar

    /// <summary>Circle Camera</summary>
    public static char circleCamera => '\uE103'; // e103 circle-camera

    /// <summary>Circle Caret Down</summary>
    public static char circleCaretDown => '\uF32D'; // f32d circle-caret-down

    /// <summary>Circle Caret Left</summary>
    public static char circleCaretLeft => '\uF32E'; // f32e circle-caret-left

    /// <summary>Circle Caret Right</summary>
    public static char circleCaretRight => '\uF330'; // f330 circle-caret-right

    /// <summary>Circle Caret Up</summary>
    public static char circleCaretUp => '\uF331'; // f331 circle-caret-up

    /// <summary>Circle Check</summary>
    public static char circleCheck => '\uF058'; // f058 circle-check

    /// <summary>Circle Chevron Down</summary>
    public static char circleChevronDown => '\uF13A'; // f13a circle-chevron-down

    /// <summary>Circle Chevron Left</summary>
    public static char circleChevronLeft => '\uF137'; // f137 circle-chevron-left

    /// <summary>Circle Chevron Right</summary>
    public static char circleChevronRight => '\uF138'; // f138 circle-chevron-right

    /// <summary>Circle Chevron Up</summary>
    public static char circleChevronUp => '\uF139'; // f139 circle-chevron-up

    /// <summary>Circle D</summary>
    public static char circleD => '\uE104'; // e104 circle-d

    /// <summary>Circle Dashed</summary>
    public static char circleDashed => '\uE105'; // e105 circle-dashed

    /// <summary>Circle Divide</summary>
    public static char circleDivide => '\uE106'; // e106 circle-divide

    /// <summary>Circle Dollar</summary>
    public static char circleDollar => '\uF2E8'; // f2e8 circle-dollar

    /// <summary>Circle Dollar To Slot</summary>
    public static char circleDollarToSlot => '\uF4B9'; // f4b9 circle-dollar-to-slot

    /// <summary>Circle Dot</summary>
    public static char circleDot => '\uF192'; // f192 circle-dot

    /// <summary>Circle Down</summary>
    public static char circleDown => '\uF358'; // f358 circle-down

    /// <summary>Circle Down Left</summary>
    public static char circleDownLeft => '\uE107'; // e107 circle-down-left

    /// <summary>Circle Down Right</summary>
    public static char circleDownRight => '\uE108'; // e108 circle-down-right

    /// <summary>Circle E</summary>
    public static char circleE => '\uE109'; // e109 circle-e

    /// <summary>Circle Ellipsis</summary>
    public static char circleEllipsis => '\uE10A'; // e10a circle-ellipsis

    /// <summary>Circle Ellipsis Vertical</summary>
    public static char circleEllipsisVertical => '\uE10B'; // e10b circle-ellipsis-vertical

    /// <summary>Circle Envelope</summary>
    public static char circleEnvelope => '\uE10C'; // e10c circle-envelope

    /// <summary>Circle Euro</summary>
    public static char circleEuro => '\uE5CE'; // e5ce circle-euro

    /// <summary>Circle Exclamation</summary>
    public static char circleExclamation => '\uF06A'; // f06a circle-exclamation

    /// <summary>Circle Exclamation Check</summary>
    public static char circleExclamationCheck => '\uE10D'; // e10d circle-exclamation-check

    /// <summary>Circle F</summary>
    public static char circleF => '\uE10E'; // e10e circle-f

    /// <summary>Circle G</summary>
    public static char circleG => '\uE10F'; // e10f circle-g

    /// <summary>Circle H</summary>
    public static char circleH => '\uF47E'; // f47e circle-h

    /// <summary>Circle Half</summary>
    public static char circleHalf => '\uE110'; // e110 circle-half

    /// <summary>Circle Half Stroke</summary>
    public static char circleHalfStroke => '\uF042'; // f042 circle-half-stroke

    /// <summary>Circle Heart</summary>
    public static char circleHeart => '\uF4C7'; // f4c7 circle-heart

    /// <summary>Circle I</summary>
    public static char circleI => '\uE111'; // e111 circle-i

    /// <summary>Circle Info</summary>
    public static char circleInfo => '\uF05A'; // f05a circle-info

    /// <summary>Circle J</summary>
    public static char circleJ => '\uE112'; // e112 circle-j

    /// <summary>Circle K</summary>
    public static char circleK => '\uE113'; // e113 circle-k

    /// <summary>Circle L</summary>
    public static char circleL => '\uE114'; // e114 circle-l

    /// <summary>Circle Left</summary>
    public static char circleLeft => '\uF359'; // f359 circle-left

    /// <summary>Circle Location Arrow</summary>
    public static char circleLocationArrow => '\uF602'; // f602 circle-location-arrow

    /// <summary>Circle M</summary>
    public static char circleM => '\uE115'; // e115 circle-m

    /// <summary>Circle Microphone</summary>
    public static char circleMicrophone => '\uE116'; // e116 circle-microphone

    /// <summary>Circle Microphone Lines</summary>
    public static char circleMicrophoneLines => '\uE117'; // e117 circle-microphone-lines

    /// <summary>Circle Minus</summary>
    public static char circleMinus => '\uF056'; // f056 circle-minus

    /// <summary>Circle N</summary>
    public static char circleN => '\uE118'; // e118 circle-n

    /// <summary>Circle Nodes</summary>
    public static char circleNodes => '\uE4E2'; // e4e2 circle-nodes

    /// <summary>Circle Notch</summary>
    public static char circleNotch => '\uF1CE'; // f1ce circle-notch

    /// <summary>Circle O</summary>
    public static char circleO => '\uE119'; // e119 circle-o

    /// <summary>Circle P</summary>
    public static char circleP => '\uE11A'; // e11a circle-p

    /// <summary>Circle Parking</summary>
    public static char circleParking => '\uF615'; // f615 circle-parking

    /// <summary>Circle Pause</summary>
    public static char circlePause => '\uF28B'; // f28b circle-pause

    /// <summary>Circle Phone</summary>
    public static char circlePhone => '\uE11B'; // e11b circle-phone

    /// <summary>Circle Phone Flip</summary>
    public static char circlePhoneFlip => '\uE11C'; // e11c circle-phone-flip

    /// <summary>Circle Phone Hangup</summary>
    public static char circlePhoneHangup => '\uE11D'; // e11d circle-phone-hangup

    /// <summary>Circle Play</summary>
    public static char circlePlay => '\uF144'; // f144 circle-play

    /// <summary>Circle Plus</summary>
    public static char circlePlus => '\uF055'; // f055 circle-plus

    /// <summary>Circle Q</summary>
    public static char circleQ => '\uE11E'; // e11e circle-q

    /// <summary>Circle Quarter</summary>
    public static char circleQuarter => '\uE11F'; // e11f circle-quarter

    /// <summary>Circle Quarter Stroke</summary>
    public static char circleQuarterStroke => '\uE5D3'; // e5d3 circle-quarter-stroke

    /// <summary>Circle Quarters</summary>
    public static char circleQuarters => '\uE3F8'; // e3f8 circle-quarters

    /// <summary>Circle Question</summary>
    public static char circleQuestion => '\uF059'; // f059 circle-question

    /// <summary>Circle R</summary>
    public static char circleR => '\uE120'; // e120 circle-r

    /// <summary>Circle Radiation</summary>
    public static char circleRadiation => '\uF7BA'; // f7ba circle-radiation

    /// <summary>Circle Right</summary>
    public static char circleRight => '\uF35A'; // f35a circle-right

    /// <summary>Circle S</summary>
    public static char circleS => '\uE121'; // e121 circle-s

    /// <summary>Circle Small</summary>
    public static char circleSmall => '\uE122'; // e122 circle-small

    /// <summary>Circle Sort</summary>
    public static char circleSort => '\uE030'; // e030 circle-sort

    /// <summary>Circle Sort Down</summary>
    public static char circleSortDown => '\uE031'; // e031 circle-sort-down

    /// <summary>Circle Sort Up</summary>
    public static char circleSortUp => '\uE032'; // e032 circle-sort-up

    /// <summary>Circle Star</summary>
    public static char circleStar => '\uE123'; // e123 circle-star

    /// <summary>Circle Sterling</summary>
    public static char circleSterling => '\uE5CF'; // e5cf circle-sterling

    /// <summary>Circle Stop</summary>
    public static char circleStop => '\uF28D'; // f28d circle-stop

    /// <summary>Circle T</summary>
    public static char circleT => '\uE124'; // e124 circle-t

    /// <summary>Circle Three Quarters</summary>
    public static char circleThreeQuarters => '\uE125'; // e125 circle-three-quarters

    /// <summary>Circle Three Quarters Stroke</summary>
    public static char circleThreeQuartersStroke => '\uE5D4'; // e5d4 circle-three-quarters-stroke

    /// <summary>Circle Trash</summary>
    public static char circleTrash => '\uE126'; // e126 circle-trash

    /// <summary>Circle U</summary>
    public static char circleU => '\uE127'; // e127 circle-u

    /// <summary>Circle Up</summary>
    public static char circleUp => '\uF35B'; // f35b circle-up

    /// <summary>Circle Up Left</summary>
    public static char circleUpLeft => '\uE128'; // e128 circle-up-left

    /// <summary>Circle Up Right</summary>
    public static char circleUpRight => '\uE129'; // e129 circle-up-right

    /// <summary>Circle User</summary>
    public static char circleUser => '\uF2BD'; // f2bd circle-user

    /// <summary>Circle V</summary>
    public static char circleV => '\uE12A'; // e12a circle-v

    /// <summary>Circle Video</summary>
    public static char circleVideo => '\uE12B'; // e12b circle-video

    /// <summary>Circle W</summary>
    public static char circleW => '\uE12C'; // e12c circle-w

    /// <summary>Circle Waveform Lines</summary>
    public static char circleWaveformLines => '\uE12D'; // e12d circle-waveform-lines

    /// <summary>Circle X</summary>
    public static char circleX => '\uE12E'; // e12e circle-x

    /// <summary>Circle Xmark</summary>
    public static char circleXmark => '\uF057'; // f057 circle-xmark

    /// <summary>Circle Y</summary>
    public static char circleY => '\uE12F'; // e12f circle-y

    /// <summary>Circle Yen</summary>
    public static char circleYen => '\uE5D0'; // e5d0 circle-yen

    /// <summary>Circle Z</summary>
    public static char circleZ => '\uE130'; // e130 circle-z

    /// <summary>Circles Overlap</summary>
    public static char circlesOverlap => '\uE600'; // e600 circles-overlap

    /// <summary>Citrus</summary>
    public static char citrus => '\uE2F4'; // e2f4 citrus

    /// <summary>Citrus Slice</summary>
    public static char citrusSlice => '\uE2F5'; // e2f5 citrus-slice

    /// <summary>City</summary>
    public static char city => '\uF64F'; // f64f city

    /// <summary>Clapperboard</summary>
    public static char clapperboard => '\uE131'; // e131 clapperboard

    /// <summary>Clapperboard Play</summary>
    public static char clapperboardPlay => '\uE132'; // e132 clapperboard-play

    /// <summary>Clarinet</summary>
    public static char clarinet => '\uF8AD'; // f8ad clarinet

    /// <summary>Claw Marks</summary>
    public static char clawMarks => '\uF6C2'; // f6c2 claw-marks

    /// <summary>Clipboard</summary>
    public static char clipboard => '\uF328'; // f328 clipboard

    /// <summary>Clipboard Check</summary>
    public static char clipboardCheck => '\uF46C'; // f46c clipboard-check

    /// <summary>Clipboard List</summary>
    public static char clipboardList => '\uF46D'; // f46d clipboard-list

    /// <summary>Clipboard List Check</summary>
    public static char clipboardListCheck => '\uF737'; // f737 clipboard-list-check

    /// <summary>Clipboard Medical</summary>
    public static char clipboardMedical => '\uE133'; // e133 clipboard-medical

    /// <summary>Clipboard Prescription</summary>
    public static char clipboardPrescription => '\uF5E8'; // f5e8 clipboard-prescription

    /// <summary>Clipboard Question</summary>
    public static char clipboardQuestion => '\uE4E3'; // e4e3 clipboard-question

    /// <summary>Clipboard User</summary>
    public static char clipboardUser => '\uF7F3'; // f7f3 clipboard-user

    /// <summary>Clock</summary>
    public static char clock => '\uF017'; // f017 clock

    /// <summary>Clock Desk</summary>
    public static char clockDesk => '\uE134'; // e134 clock-desk

    /// <summary>Clock Eight</summary>
    public static char clockEight => '\uE345'; // e345 clock-eight

    /// <summary>Clock Eight Thirty</summary>
    public static char clockEightThirty => '\uE346'; // e346 clock-eight-thirty

    /// <summary>Clock Eleven</summary>
    public static char clockEleven => '\uE347'; // e347 clock-eleven

    /// <summary>Clock Eleven Thirty</summary>
    public static char clockElevenThirty => '\uE348'; // e348 clock-eleven-thirty

    /// <summary>Clock Five</summary>
    public static char clockFive => '\uE349'; // e349 clock-five

    /// <summary>Clock Five Thirty</summary>
    public static char clockFiveThirty => '\uE34A'; // e34a clock-five-thirty

    /// <summary>Clock Four Thirty</summary>
    public static char clockFourThirty => '\uE34B'; // e34b clock-four-thirty

    /// <summary>Clock Nine</summary>
    public static char clockNine => '\uE34C'; // e34c clock-nine

    /// <summary>Clock Nine Thirty</summary>
    public static char clockNineThirty => '\uE34D'; // e34d clock-nine-thirty

    /// <summary>Clock One</summary>
    public static char clockOne => '\uE34E'; // e34e clock-one

    /// <summary>Clock One Thirty</summary>
    public static char clockOneThirty => '\uE34F'; // e34f clock-one-thirty

    /// <summary>Clock Rotate Left</summary>
    public static char clockRotateLeft => '\uF1DA'; // f1da clock-rotate-left

    /// <summary>Clock Seven</summary>
    public static char clockSeven => '\uE350'; // e350 clock-seven

    /// <summary>Clock Seven Thirty</summary>
    public static char clockSevenThirty => '\uE351'; // e351 clock-seven-thirty

    /// <summary>Clock Six</summary>
    public static char clockSix => '\uE352'; // e352 clock-six

    /// <summary>Clock Six Thirty</summary>
    public static char clockSixThirty => '\uE353'; // e353 clock-six-thirty

    /// <summary>Clock Ten</summary>
    public static char clockTen => '\uE354'; // e354 clock-ten

    /// <summary>Clock Ten Thirty</summary>
    public static char clockTenThirty => '\uE355'; // e355 clock-ten-thirty

    /// <summary>Clock Three</summary>
    public static char clockThree => '\uE356'; // e356 clock-three

    /// <summary>Clock Three Thirty</summary>
    public static char clockThreeThirty => '\uE357'; // e357 clock-three-thirty

    /// <summary>Clock Twelve</summary>
    public static char clockTwelve => '\uE358'; // e358 clock-twelve

    /// <summary>Clock Twelve Thirty</summary>
    public static char clockTwelveThirty => '\uE359'; // e359 clock-twelve-thirty

    /// <summary>Clock Two</summary>
    public static char clockTwo => '\uE35A'; // e35a clock-two

    /// <summary>Clock Two Thirty</summary>
    public static char clockTwoThirty => '\uE35B'; // e35b clock-two-thirty

    /// <summary>Clone</summary>
    public static char clone => '\uF24D'; // f24d clone

    /// <summary>Closed Captioning</summary>
    public static char closedCaptioning => '\uF20A'; // f20a closed-captioning

    /// <summary>Closed Captioning Slash</summary>
    public static char closedCaptioningSlash => '\uE135'; // e135 closed-captioning-slash

    /// <summary>Clothes Hanger</summary>
    public static char clothesHanger => '\uE136'; // e136 clothes-hanger

    /// <summary>Cloud</summary>
    public static char cloud => '\uF0C2'; // f0c2 cloud

    /// <summary>Cloud Arrow Down</summary>
    public static char cloudArrowDown => '\uF0ED'; // f0ed cloud-arrow-down

    /// <summary>Cloud Arrow Up</summary>
    public static char cloudArrowUp => '\uF0EE'; // f0ee cloud-arrow-up

    /// <summary>Cloud Binary</summary>
    public static char cloudBinary => '\uE601'; // e601 cloud-binary

    /// <summary>Cloud Bolt</summary>
    public static char cloudBolt => '\uF76C'; // f76c cloud-bolt

    /// <summary>Cloud Bolt Moon</summary>
    public static char cloudBoltMoon => '\uF76D'; // f76d cloud-bolt-moon

    /// <summary>Cloud Bolt Sun</summary>
    public static char cloudBoltSun => '\uF76E'; // f76e cloud-bolt-sun

    /// <summary>Cloud Check</summary>
    public static char cloudCheck => '\uE35C'; // e35c cloud-check

    /// <summary>Cloud Drizzle</summary>
    public static char cloudDrizzle => '\uF738'; // f738 cloud-drizzle

    /// <summary>Cloud Exclamation</summary>
    public static char cloudExclamation => '\uE491'; // e491 cloud-exclamation

    /// <summary>Cloud Fog</summary>
    public static char cloudFog => '\uF74E'; // f74e cloud-fog

    /// <summary>Cloud Hail</summary>
    public static char cloudHail => '\uF739'; // f739 cloud-hail

    /// <summary>Cloud Hail Mixed</summary>
    public static char cloudHailMixed => '\uF73A'; // f73a cloud-hail-mixed

    /// <summary>Cloud Meatball</summary>
    public static char cloudMeatball => '\uF73B'; // f73b cloud-meatball

    /// <summary>Cloud Minus</summary>
    public static char cloudMinus => '\uE35D'; // e35d cloud-minus

    /// <summary>Cloud Moon</summary>
    public static char cloudMoon => '\uF6C3'; // f6c3 cloud-moon

    /// <summary>Cloud Moon Rain</summary>
    public static char cloudMoonRain => '\uF73C'; // f73c cloud-moon-rain

    /// <summary>Cloud Music</summary>
    public static char cloudMusic => '\uF8AE'; // f8ae cloud-music

    /// <summary>Cloud Plus</summary>
    public static char cloudPlus => '\uE35E'; // e35e cloud-plus

    /// <summary>Cloud Question</summary>
    public static char cloudQuestion => '\uE492'; // e492 cloud-question

    /// <summary>Cloud Rain</summary>
    public static char cloudRain => '\uF73D'; // f73d cloud-rain

    /// <summary>Cloud Rainbow</summary>
    public static char cloudRainbow => '\uF73E'; // f73e cloud-rainbow

    /// <summary>Cloud Showers</summary>
    public static char cloudShowers => '\uF73F'; // f73f cloud-showers

    /// <summary>Cloud Showers Heavy</summary>
    public static char cloudShowersHeavy => '\uF740'; // f740 cloud-showers-heavy

    /// <summary>Cloud Showers Water</summary>
    public static char cloudShowersWater => '\uE4E4'; // e4e4 cloud-showers-water

    /// <summary>Cloud Slash</summary>
    public static char cloudSlash => '\uE137'; // e137 cloud-slash

    /// <summary>Cloud Sleet</summary>
    public static char cloudSleet => '\uF741'; // f741 cloud-sleet

    /// <summary>Cloud Snow</summary>
    public static char cloudSnow => '\uF742'; // f742 cloud-snow

    /// <summary>Cloud Sun</summary>
    public static char cloudSun => '\uF6C4'; // f6c4 cloud-sun

    /// <summary>Cloud Sun Rain</summary>
    public static char cloudSunRain => '\uF743'; // f743 cloud-sun-rain

    /// <summary>Cloud Word</summary>
    public static char cloudWord => '\uE138'; // e138 cloud-word

    /// <summary>Cloud Xmark</summary>
    public static char cloudXmark => '\uE35F'; // e35f cloud-xmark

    /// <summary>Clouds</summary>
    public static char clouds => '\uF744'; // f744 clouds

    /// <summary>Clouds Moon</summary>
    public static char cloudsMoon => '\uF745'; // f745 clouds-moon

    /// <summary>Clouds Sun</summary>
    public static char cloudsSun => '\uF746'; // f746 clouds-sun

    /// <summary>Clover</summary>
    public static char clover => '\uE139'; // e139 clover

    /// <summary>Club</summary>
    public static char club => '\uF327'; // f327 club

    /// <summary>Coconut</summary>
    public static char coconut => '\uE2F6'; // e2f6 coconut

    /// <summary>Code</summary>
    public static char code => '\uF121'; // f121 code

    /// <summary>Code Branch</summary>
    public static char codeBranch => '\uF126'; // f126 code-branch

    /// <summary>Code Commit</summary>
    public static char codeCommit => '\uF386'; // f386 code-commit

    /// <summary>Code Compare</summary>
    public static char codeCompare => '\uE13A'; // e13a code-compare

    /// <summary>Code Fork</summary>
    public static char codeFork => '\uE13B'; // e13b code-fork

    /// <summary>Code Merge</summary>
    public static char codeMerge => '\uF387'; // f387 code-merge

    /// <summary>Code Pull Request</summary>
    public static char codePullRequest => '\uE13C'; // e13c code-pull-request

    /// <summary>Code Pull Request Closed</summary>
    public static char codePullRequestClosed => '\uE3F9'; // e3f9 code-pull-request-closed

    /// <summary>Code Pull Request Draft</summary>
    public static char codePullRequestDraft => '\uE3FA'; // e3fa code-pull-request-draft

    /// <summary>Code Simple</summary>
    public static char codeSimple => '\uE13D'; // e13d code-simple

    /// <summary>Coffee Bean</summary>
    public static char coffeeBean => '\uE13E'; // e13e coffee-bean

    /// <summary>Coffee Beans</summary>
    public static char coffeeBeans => '\uE13F'; // e13f coffee-beans

    /// <summary>Coffee Pot</summary>
    public static char coffeePot => '\uE002'; // e002 coffee-pot

    /// <summary>Coffin</summary>
    public static char coffin => '\uF6C6'; // f6c6 coffin

    /// <summary>Coffin Cross</summary>
    public static char coffinCross => '\uE051'; // e051 coffin-cross

    /// <summary>Coin</summary>
    public static char coin => '\uF85C'; // f85c coin

    /// <summary>Coin Blank</summary>
    public static char coinBlank => '\uE3FB'; // e3fb coin-blank

    /// <summary>Coin Front</summary>
    public static char coinFront => '\uE3FC'; // e3fc coin-front

    /// <summary>Coin Vertical</summary>
    public static char coinVertical => '\uE3FD'; // e3fd coin-vertical

    /// <summary>Coins</summary>
    public static char coins => '\uF51E'; // f51e coins

    /// <summary>Colon</summary>
    public static char colon => ':'; // 3a colon

    /// <summary>Colon Sign</summary>
    public static char colonSign => '\uE140'; // e140 colon-sign

    /// <summary>Columns 3</summary>
    public static char columns3 => '\uE361'; // e361 columns-3

    /// <summary>Comet</summary>
    public static char comet => '\uE003'; // e003 comet

    /// <summary>Comma</summary>
    public static char comma => ','; // 2c comma

    /// <summary>Command</summary>
    public static char command => '\uE142'; // e142 command

    /// <summary>Comment</summary>
    public static char comment => '\uF075'; // f075 comment

    /// <summary>Comment Arrow Down</summary>
    public static char commentArrowDown => '\uE143'; // e143 comment-arrow-down

    /// <summary>Comment Arrow Up</summary>
    public static char commentArrowUp => '\uE144'; // e144 comment-arrow-up

    /// <summary>Comment Arrow Up Right</summary>
    public static char commentArrowUpRight => '\uE145'; // e145 comment-arrow-up-right

    /// <summary>Comment Captions</summary>
    public static char commentCaptions => '\uE146'; // e146 comment-captions

    /// <summary>Comment Check</summary>
    public static char commentCheck => '\uF4AC'; // f4ac comment-check

    /// <summary>Comment Code</summary>
    public static char commentCode => '\uE147'; // e147 comment-code

    /// <summary>Comment Dollar</summary>
    public static char commentDollar => '\uF651'; // f651 comment-dollar

    /// <summary>Comment Dots</summary>
    public static char commentDots => '\uF4AD'; // f4ad comment-dots

    /// <summary>Comment Exclamation</summary>
    public static char commentExclamation => '\uF4AF'; // f4af comment-exclamation

    /// <summary>Comment Heart</summary>
    public static char commentHeart => '\uE5C8'; // e5c8 comment-heart

    /// <summary>Comment Image</summary>
    public static char commentImage => '\uE148'; // e148 comment-image

    /// <summary>Comment Lines</summary>
    public static char commentLines => '\uF4B0'; // f4b0 comment-lines

    /// <summary>Comment Medical</summary>
    public static char commentMedical => '\uF7F5'; // f7f5 comment-medical

    /// <summary>Comment Middle</summary>
    public static char commentMiddle => '\uE149'; // e149 comment-middle

    /// <summary>Comment Middle Top</summary>
    public static char commentMiddleTop => '\uE14A'; // e14a comment-middle-top

    /// <summary>Comment Minus</summary>
    public static char commentMinus => '\uF4B1'; // f4b1 comment-minus

    /// <summary>Comment Music</summary>
    public static char commentMusic => '\uF8B0'; // f8b0 comment-music

    /// <summary>Comment Pen</summary>
    public static char commentPen => '\uF4AE'; // f4ae comment-pen

    /// <summary>Comment Plus</summary>
    public static char commentPlus => '\uF4B2'; // f4b2 comment-plus

    /// <summary>Comment Question</summary>
    public static char commentQuestion => '\uE14B'; // e14b comment-question

    /// <summary>Comment Quote</summary>
    public static char commentQuote => '\uE14C'; // e14c comment-quote

    /// <summary>Comment Slash</summary>
    public static char commentSlash => '\uF4B3'; // f4b3 comment-slash

    /// <summary>Comment Smile</summary>
    public static char commentSmile => '\uF4B4'; // f4b4 comment-smile

    /// <summary>Comment Sms</summary>
    public static char commentSms => '\uF7CD'; // f7cd comment-sms

    /// <summary>Comment Text</summary>
    public static char commentText => '\uE14D'; // e14d comment-text

    /// <summary>Comment Xmark</summary>
    public static char commentXmark => '\uF4B5'; // f4b5 comment-xmark

    /// <summary>Comments</summary>
    public static char comments => '\uF086'; // f086 comments

    /// <summary>Comments Dollar</summary>
    public static char commentsDollar => '\uF653'; // f653 comments-dollar

    /// <summary>Comments Question</summary>
    public static char commentsQuestion => '\uE14E'; // e14e comments-question

    /// <summary>Comments Question Check</summary>
    public static char commentsQuestionCheck => '\uE14F'; // e14f comments-question-check

    /// <summary>Compact Disc</summary>
    public static char compactDisc => '\uF51F'; // f51f compact-disc

    /// <summary>Compass</summary>
    public static char compass => '\uF14E'; // f14e compass

    /// <summary>Compass Drafting</summary>
    public static char compassDrafting => '\uF568'; // f568 compass-drafting

    /// <summary>Compass Slash</summary>
    public static char compassSlash => '\uF5E9'; // f5e9 compass-slash

    /// <summary>Compress</summary>
    public static char compress => '\uF066'; // f066 compress

    /// <summary>Compress Wide</summary>
    public static char compressWide => '\uF326'; // f326 compress-wide

    /// <summary>Computer</summary>
    public static char computer => '\uE4E5'; // e4e5 computer

    /// <summary>Computer Classic</summary>
    public static char computerClassic => '\uF8B1'; // f8b1 computer-classic

    /// <summary>Computer Mouse</summary>
    public static char computerMouse => '\uF8CC'; // f8cc computer-mouse

    /// <summary>Computer Mouse Scrollwheel</summary>
    public static char computerMouseScrollwheel => '\uF8CD'; // f8cd computer-mouse-scrollwheel

    /// <summary>Computer Speaker</summary>
    public static char computerSpeaker => '\uF8B2'; // f8b2 computer-speaker

    /// <summary>Container Storage</summary>
    public static char containerStorage => '\uF4B7'; // f4b7 container-storage

    /// <summary>Conveyor Belt</summary>
    public static char conveyorBelt => '\uF46E'; // f46e conveyor-belt

    /// <summary>Conveyor Belt Arm</summary>
    public static char conveyorBeltArm => '\uE5F8'; // e5f8 conveyor-belt-arm

    /// <summary>Conveyor Belt Boxes</summary>
    public static char conveyorBeltBoxes => '\uF46F'; // f46f conveyor-belt-boxes

    /// <summary>Conveyor Belt Empty</summary>
    public static char conveyorBeltEmpty => '\uE150'; // e150 conveyor-belt-empty

    /// <summary>Cookie</summary>
    public static char cookie => '\uF563'; // f563 cookie

    /// <summary>Cookie Bite</summary>
    public static char cookieBite => '\uF564'; // f564 cookie-bite

    /// <summary>Copy</summary>
    public static char copy => '\uF0C5'; // f0c5 copy

    /// <summary>Copyright</summary>
    public static char copyright => '\uF1F9'; // f1f9 copyright

    /// <summary>Corn</summary>
    public static char corn => '\uF6C7'; // f6c7 corn

    /// <summary>Corner</summary>
    public static char corner => '\uE3FE'; // e3fe corner

    /// <summary>Couch</summary>
    public static char couch => '\uF4B8'; // f4b8 couch

    /// <summary>Court Sport</summary>
    public static char courtSport => '\uE643'; // e643 court-sport

    /// <summary>Cow</summary>
    public static char cow => '\uF6C8'; // f6c8 cow

    /// <summary>Cowbell</summary>
    public static char cowbell => '\uF8B3'; // f8b3 cowbell

    /// <summary>Cowbell Circle Plus</summary>
    public static char cowbellCirclePlus => '\uF8B4'; // f8b4 cowbell-circle-plus

    /// <summary>Crab</summary>
    public static char crab => '\uE3FF'; // e3ff crab

    /// <summary>Crate Apple</summary>
    public static char crateApple => '\uF6B1'; // f6b1 crate-apple

    /// <summary>Crate Empty</summary>
    public static char crateEmpty => '\uE151'; // e151 crate-empty

    /// <summary>Credit Card</summary>
    public static char creditCard => '\uF09D'; // f09d credit-card

    /// <summary>Credit Card Blank</summary>
    public static char creditCardBlank => '\uF389'; // f389 credit-card-blank

    /// <summary>Credit Card Front</summary>
    public static char creditCardFront => '\uF38A'; // f38a credit-card-front

    /// <summary>Cricket Bat Ball</summary>
    public static char cricketBatBall => '\uF449'; // f449 cricket-bat-ball

    /// <summary>Croissant</summary>
    public static char croissant => '\uF7F6'; // f7f6 croissant

    /// <summary>Crop</summary>
    public static char crop => '\uF125'; // f125 crop

    /// <summary>Crop Simple</summary>
    public static char cropSimple => '\uF565'; // f565 crop-simple

    /// <summary>Cross</summary>
    public static char cross => '\uF654'; // f654 cross

    /// <summary>Crosshairs</summary>
    public static char crosshairs => '\uF05B'; // f05b crosshairs

    /// <summary>Crosshairs Simple</summary>
    public static char crosshairsSimple => '\uE59F'; // e59f crosshairs-simple

    /// <summary>Crow</summary>
    public static char crow => '\uF520'; // f520 crow

    /// <summary>Crown</summary>
    public static char crown => '\uF521'; // f521 crown

    /// <summary>Crutch</summary>
    public static char crutch => '\uF7F7'; // f7f7 crutch

    /// <summary>Crutches</summary>
    public static char crutches => '\uF7F8'; // f7f8 crutches

    /// <summary>Cruzeiro Sign</summary>
    public static char cruzeiroSign => '\uE152'; // e152 cruzeiro-sign

    /// <summary>Crystal Ball</summary>
    public static char crystalBall => '\uE362'; // e362 crystal-ball

    /// <summary>Cube</summary>
    public static char cube => '\uF1B2'; // f1b2 cube

    /// <summary>Cubes</summary>
    public static char cubes => '\uF1B3'; // f1b3 cubes

    /// <summary>Cubes Stacked</summary>
    public static char cubesStacked => '\uE4E6'; // e4e6 cubes-stacked

    /// <summary>Cucumber</summary>
    public static char cucumber => '\uE401'; // e401 cucumber

    /// <summary>Cup Straw</summary>
    public static char cupStraw => '\uE363'; // e363 cup-straw

    /// <summary>Cup Straw Swoosh</summary>
    public static char cupStrawSwoosh => '\uE364'; // e364 cup-straw-swoosh

    /// <summary>Cup Togo</summary>
    public static char cupTogo => '\uF6C5'; // f6c5 cup-togo

    /// <summary>Cupcake</summary>
    public static char cupcake => '\uE402'; // e402 cupcake

    /// <summary>Curling Stone</summary>
    public static char curlingStone => '\uF44A'; // f44a curling-stone

    /// <summary>Custard</summary>
    public static char custard => '\uE403'; // e403 custard

    /// <summary>D</summary>
    public static char d => 'D'; // 44 d

    /// <summary>Dagger</summary>
    public static char dagger => '\uF6CB'; // f6cb dagger

    /// <summary>Dash</summary>
    public static char dash => '\uE404'; // e404 dash

    /// <summary>Database</summary>
    public static char database => '\uF1C0'; // f1c0 database

    /// <summary>Deer</summary>
    public static char deer => '\uF78E'; // f78e deer

    /// <summary>Deer Rudolph</summary>
    public static char deerRudolph => '\uF78F'; // f78f deer-rudolph

    /// <summary>Delete Left</summary>
    public static char deleteLeft => '\uF55A'; // f55a delete-left

    /// <summary>Delete Right</summary>
    public static char deleteRight => '\uE154'; // e154 delete-right

    /// <summary>Democrat</summary>
    public static char democrat => '\uF747'; // f747 democrat

    /// <summary>Desktop</summary>
    public static char desktop => '\uF390'; // f390 desktop

    /// <summary>Desktop Arrow Down</summary>
    public static char desktopArrowDown => '\uE155'; // e155 desktop-arrow-down

    /// <summary>Dharmachakra</summary>
    public static char dharmachakra => '\uF655'; // f655 dharmachakra

    /// <summary>Diagram Cells</summary>
    public static char diagramCells => '\uE475'; // e475 diagram-cells

    /// <summary>Diagram Lean Canvas</summary>
    public static char diagramLeanCanvas => '\uE156'; // e156 diagram-lean-canvas

    /// <summary>Diagram Nested</summary>
    public static char diagramNested => '\uE157'; // e157 diagram-nested

    /// <summary>Diagram Next</summary>
    public static char diagramNext => '\uE476'; // e476 diagram-next

    /// <summary>Diagram Predecessor</summary>
    public static char diagramPredecessor => '\uE477'; // e477 diagram-predecessor

    /// <summary>Diagram Previous</summary>
    public static char diagramPrevious => '\uE478'; // e478 diagram-previous

    /// <summary>Diagram Project</summary>
    public static char diagramProject => '\uF542'; // f542 diagram-project

    /// <summary>Diagram Sankey</summary>
    public static char diagramSankey => '\uE158'; // e158 diagram-sankey

    /// <summary>Diagram Subtask</summary>
    public static char diagramSubtask => '\uE479'; // e479 diagram-subtask

    /// <summary>Diagram Successor</summary>
    public static char diagramSuccessor => '\uE47A'; // e47a diagram-successor

    /// <summary>Diagram Venn</summary>
    public static char diagramVenn => '\uE15A'; // e15a diagram-venn

    /// <summary>Dial</summary>
    public static char dial => '\uE15B'; // e15b dial

    /// <summary>Dial High</summary>
    public static char dialHigh => '\uE15C'; // e15c dial-high

    /// <summary>Dial Low</summary>
    public static char dialLow => '\uE15D'; // e15d dial-low

    /// <summary>Dial Max</summary>
    public static char dialMax => '\uE15E'; // e15e dial-max

    /// <summary>Dial Med</summary>
    public static char dialMed => '\uE15F'; // e15f dial-med

    /// <summary>Dial Med Low</summary>
    public static char dialMedLow => '\uE160'; // e160 dial-med-low

    /// <summary>Dial Min</summary>
    public static char dialMin => '\uE161'; // e161 dial-min

    /// <summary>Dial Off</summary>
    public static char dialOff => '\uE162'; // e162 dial-off

    /// <summary>Diamond</summary>
    public static char diamond => '\uF219'; // f219 diamond

    /// <summary>Diamond Exclamation</summary>
    public static char diamondExclamation => '\uE405'; // e405 diamond-exclamation

    /// <summary>Diamond Half</summary>
    public static char diamondHalf => '\uE5B7'; // e5b7 diamond-half

    /// <summary>Diamond Half Stroke</summary>
    public static char diamondHalfStroke => '\uE5B8'; // e5b8 diamond-half-stroke

    /// <summary>Diamond Turn Right</summary>
    public static char diamondTurnRight => '\uF5EB'; // f5eb diamond-turn-right

    /// <summary>Dice</summary>
    public static char dice => '\uF522'; // f522 dice

    /// <summary>Dice D10</summary>
    public static char diceD10 => '\uF6CD'; // f6cd dice-d10

    /// <summary>Dice D12</summary>
    public static char diceD12 => '\uF6CE'; // f6ce dice-d12

    /// <summary>Dice D20</summary>
    public static char diceD20 => '\uF6CF'; // f6cf dice-d20

    /// <summary>Dice D4</summary>
    public static char diceD4 => '\uF6D0'; // f6d0 dice-d4

    /// <summary>Dice D6</summary>
    public static char diceD6 => '\uF6D1'; // f6d1 dice-d6

    /// <summary>Dice D8</summary>
    public static char diceD8 => '\uF6D2'; // f6d2 dice-d8

    /// <summary>Dice Five</summary>
    public static char diceFive => '\uF523'; // f523 dice-five

    /// <summary>Dice Four</summary>
    public static char diceFour => '\uF524'; // f524 dice-four

    /// <summary>Dice One</summary>
    public static char diceOne => '\uF525'; // f525 dice-one

    /// <summary>Dice Six</summary>
    public static char diceSix => '\uF526'; // f526 dice-six

    /// <summary>Dice Three</summary>
    public static char diceThree => '\uF527'; // f527 dice-three

    /// <summary>Dice Two</summary>
    public static char diceTwo => '\uF528'; // f528 dice-two

    /// <summary>Dinosaur</summary>
    public static char dinosaur => '\uE5FE'; // e5fe dinosaur

    /// <summary>Diploma</summary>
    public static char diploma => '\uF5EA'; // f5ea diploma

    /// <summary>Disc Drive</summary>
    public static char discDrive => '\uF8B5'; // f8b5 disc-drive

    /// <summary>Disease</summary>
    public static char disease => '\uF7FA'; // f7fa disease

    /// <summary>Display</summary>
    public static char display => '\uE163'; // e163 display

    /// <summary>Display Arrow Down</summary>
    public static char displayArrowDown => '\uE164'; // e164 display-arrow-down

    /// <summary>Display Chart Up</summary>
    public static char displayChartUp => '\uE5E3'; // e5e3 display-chart-up

    /// <summary>Display Chart Up Circle Currency</summary>
    public static char displayChartUpCircleCurrency => '\uE5E5'; // e5e5 display-chart-up-circle-currency

    /// <summary>Display Chart Up Circle Dollar</summary>
    public static char displayChartUpCircleDollar => '\uE5E6'; // e5e6 display-chart-up-circle-dollar

    /// <summary>Display Code</summary>
    public static char displayCode => '\uE165'; // e165 display-code

    /// <summary>Display Medical</summary>
    public static char displayMedical => '\uE166'; // e166 display-medical

    /// <summary>Display Slash</summary>
    public static char displaySlash => '\uE2FA'; // e2fa display-slash

    /// <summary>Distribute Spacing Horizontal</summary>
    public static char distributeSpacingHorizontal => '\uE365'; // e365 distribute-spacing-horizontal

    /// <summary>Distribute Spacing Vertical</summary>
    public static char distributeSpacingVertical => '\uE366'; // e366 distribute-spacing-vertical

    /// <summary>Ditto</summary>
    public static char ditto => '"'; // 22 ditto
}

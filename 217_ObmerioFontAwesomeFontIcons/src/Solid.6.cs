namespace Obmerio.FontAwesome.FontIcons;

/// <summary>
/// Font Awesome Solid icons.
/// </summary>
public static partial class Solid
{
    /// <summary>
    /// snowflake
    /// </summary>
    public static char snowflake => '\uF2DC';

    /// <summary>
    /// snowflake-droplets
    /// </summary>
    public static char snowflakeDroplets => '\uE5C1';

    /// <summary>
    /// snowflakes
    /// </summary>
    public static char snowflakes => '\uF7CF';

    /// <summary>
    /// snowman
    /// </summary>
    public static char snowman => '\uF7D0';

    /// <summary>
    /// snowman-head (frosty-head)
    /// </summary>
    public static char snowmanHead => '\uF79B';

    /// <summary>
    /// snowplow
    /// </summary>
    public static char snowplow => '\uF7D2';

    /// <summary>
    /// soap
    /// </summary>
    public static char soap => '\uE06E';

    /// <summary>
    /// socks
    /// </summary>
    public static char socks => '\uF696';

    /// <summary>
    /// soft-serve
    /// </summary>
    public static char softServe => '\uE400';

    /// <summary>
    /// solar-panel
    /// </summary>
    public static char solarPanel => '\uF5BA';

    /// <summary>
    /// solar-system
    /// </summary>
    public static char solarSystem => '\uE02F';

    /// <summary>
    /// sort
    /// </summary>
    public static char sort => '\uF0DC';

    /// <summary>
    /// sort-down (sort-desc)
    /// </summary>
    public static char sortDown => '\uF0DD';

    /// <summary>
    /// sort-up (sort-asc)
    /// </summary>
    public static char sortUp => '\uF0DE';

    /// <summary>
    /// spa
    /// </summary>
    public static char spa => '\uF5BB';

    /// <summary>
    /// space-station-moon
    /// </summary>
    public static char spaceStationMoon => '\uE033';

    /// <summary>
    /// space-station-moon-construction
    /// </summary>
    public static char spaceStationMoonConstruction => '\uE034';

    /// <summary>
    /// spade
    /// </summary>
    public static char spade => '\uF2F4';

    /// <summary>
    /// spaghetti-monster-flying
    /// </summary>
    public static char spaghettiMonsterFlying => '\uF67B';

    /// <summary>
    /// sparkle
    /// </summary>
    public static char sparkle => '\uE5D6';

    /// <summary>
    /// sparkles
    /// </summary>
    public static char sparkles => '\uF890';

    /// <summary>
    /// speaker
    /// </summary>
    public static char speaker => '\uF8DF';

    /// <summary>
    /// speakers
    /// </summary>
    public static char speakers => '\uF8E0';

    /// <summary>
    /// spell-check
    /// </summary>
    public static char spellCheck => '\uF891';

    /// <summary>
    /// spider
    /// </summary>
    public static char spider => '\uF717';

    /// <summary>
    /// spider-black-widow
    /// </summary>
    public static char spiderBlackWidow => '\uF718';

    /// <summary>
    /// spider-web
    /// </summary>
    public static char spiderWeb => '\uF719';

    /// <summary>
    /// spinner
    /// </summary>
    public static char spinner => '\uF110';

    /// <summary>
    /// spinner-scale
    /// </summary>
    public static char spinnerScale => '\uE62A';

    /// <summary>
    /// spinner-third
    /// </summary>
    public static char spinnerThird => '\uF3F4';

    /// <summary>
    /// split
    /// </summary>
    public static char split => '\uE254';

    /// <summary>
    /// splotch
    /// </summary>
    public static char splotch => '\uF5BC';

    /// <summary>
    /// spoon
    /// </summary>
    public static char spoon => '\uF2E5';

    /// <summary>
    /// sportsball
    /// </summary>
    public static char sportsball => '\uE44B';

    /// <summary>
    /// spray-can
    /// </summary>
    public static char sprayCan => '\uF5BD';

    /// <summary>
    /// spray-can-sparkles (air-freshener)
    /// </summary>
    public static char sprayCanSparkles => '\uF5D0';

    /// <summary>
    /// sprinkler
    /// </summary>
    public static char sprinkler => '\uE035';

    /// <summary>
    /// sprinkler-ceiling
    /// </summary>
    public static char sprinklerCeiling => '\uE44C';

    /// <summary>
    /// square
    /// </summary>
    public static char square => '\uF0C8';

    /// <summary>
    /// square-0
    /// </summary>
    public static char square0 => '\uE255';

    /// <summary>
    /// square-1
    /// </summary>
    public static char square1 => '\uE256';

    /// <summary>
    /// square-2
    /// </summary>
    public static char square2 => '\uE257';

    /// <summary>
    /// square-3
    /// </summary>
    public static char square3 => '\uE258';

    /// <summary>
    /// square-4
    /// </summary>
    public static char square4 => '\uE259';

    /// <summary>
    /// square-5
    /// </summary>
    public static char square5 => '\uE25A';

    /// <summary>
    /// square-6
    /// </summary>
    public static char square6 => '\uE25B';

    /// <summary>
    /// square-7
    /// </summary>
    public static char square7 => '\uE25C';

    /// <summary>
    /// square-8
    /// </summary>
    public static char square8 => '\uE25D';

    /// <summary>
    /// square-9
    /// </summary>
    public static char square9 => '\uE25E';

    /// <summary>
    /// square-a
    /// </summary>
    public static char squareA => '\uE25F';

    /// <summary>
    /// square-a-lock
    /// </summary>
    public static char squareALock => '\uE44D';

    /// <summary>
    /// square-ampersand
    /// </summary>
    public static char squareAmpersand => '\uE260';

    /// <summary>
    /// square-arrow-down
    /// </summary>
    public static char squareArrowDown => '\uF339';

    /// <summary>
    /// square-arrow-down-left
    /// </summary>
    public static char squareArrowDownLeft => '\uE261';

    /// <summary>
    /// square-arrow-down-right
    /// </summary>
    public static char squareArrowDownRight => '\uE262';

    /// <summary>
    /// square-arrow-left
    /// </summary>
    public static char squareArrowLeft => '\uF33A';

    /// <summary>
    /// square-arrow-right
    /// </summary>
    public static char squareArrowRight => '\uF33B';

    /// <summary>
    /// square-arrow-up
    /// </summary>
    public static char squareArrowUp => '\uF33C';

    /// <summary>
    /// square-arrow-up-left
    /// </summary>
    public static char squareArrowUpLeft => '\uE263';

    /// <summary>
    /// square-arrow-up-right (external-link-square)
    /// </summary>
    public static char squareArrowUpRight => '\uF14C';

    /// <summary>
    /// square-b
    /// </summary>
    public static char squareB => '\uE264';

    /// <summary>
    /// square-bolt
    /// </summary>
    public static char squareBolt => '\uE265';

    /// <summary>
    /// square-c
    /// </summary>
    public static char squareC => '\uE266';

    /// <summary>
    /// square-caret-down (caret-square-down)
    /// </summary>
    public static char squareCaretDown => '\uF150';

    /// <summary>
    /// square-caret-left (caret-square-left)
    /// </summary>
    public static char squareCaretLeft => '\uF191';

    /// <summary>
    /// square-caret-right (caret-square-right)
    /// </summary>
    public static char squareCaretRight => '\uF152';

    /// <summary>
    /// square-caret-up (caret-square-up)
    /// </summary>
    public static char squareCaretUp => '\uF151';

    /// <summary>
    /// square-check (check-square)
    /// </summary>
    public static char squareCheck => '\uF14A';

    /// <summary>
    /// square-chevron-down (chevron-square-down)
    /// </summary>
    public static char squareChevronDown => '\uF329';

    /// <summary>
    /// square-chevron-left (chevron-square-left)
    /// </summary>
    public static char squareChevronLeft => '\uF32A';

    /// <summary>
    /// square-chevron-right (chevron-square-right)
    /// </summary>
    public static char squareChevronRight => '\uF32B';

    /// <summary>
    /// square-chevron-up (chevron-square-up)
    /// </summary>
    public static char squareChevronUp => '\uF32C';

    /// <summary>
    /// square-code
    /// </summary>
    public static char squareCode => '\uE267';

    /// <summary>
    /// square-d
    /// </summary>
    public static char squareD => '\uE268';

    /// <summary>
    /// square-dashed
    /// </summary>
    public static char squareDashed => '\uE269';

    /// <summary>
    /// square-dashed-circle-plus
    /// </summary>
    public static char squareDashedCirclePlus => '\uE5C2';

    /// <summary>
    /// square-divide
    /// </summary>
    public static char squareDivide => '\uE26A';

    /// <summary>
    /// square-dollar (dollar-square, usd-square)
    /// </summary>
    public static char squareDollar => '\uF2E9';

    /// <summary>
    /// square-down (level-down-square)
    /// </summary>
    public static char squareDown => '\uF350';

    /// <summary>
    /// square-down-left (level-down-left-square)
    /// </summary>
    public static char squareDownLeft => '\uE26B';

    /// <summary>
    /// square-down-right
    /// </summary>
    public static char squareDownRight => '\uE26C';

    /// <summary>
    /// square-e
    /// </summary>
    public static char squareE => '\uE26D';

    /// <summary>
    /// square-ellipsis
    /// </summary>
    public static char squareEllipsis => '\uE26E';

    /// <summary>
    /// square-ellipsis-vertical
    /// </summary>
    public static char squareEllipsisVertical => '\uE26F';

    /// <summary>
    /// square-envelope (envelope-square)
    /// </summary>
    public static char squareEnvelope => '\uF199';

    /// <summary>
    /// square-exclamation
    /// </summary>
    public static char squareExclamation => '\uF321';

    /// <summary>
    /// square-f
    /// </summary>
    public static char squareF => '\uE270';

    /// <summary>
    /// square-fragile (box-fragile)
    /// </summary>
    public static char squareFragile => '\uF49B';

    /// <summary>
    /// square-full
    /// </summary>
    public static char squareFull => '\uF45C';

    /// <summary>
    /// square-g
    /// </summary>
    public static char squareG => '\uE271';

    /// <summary>
    /// square-h (h-square)
    /// </summary>
    public static char squareH => '\uF0FD';

    /// <summary>
    /// square-heart (heart-square)
    /// </summary>
    public static char squareHeart => '\uF4C8';

    /// <summary>
    /// square-i
    /// </summary>
    public static char squareI => '\uE272';

    /// <summary>
    /// square-info (info-square)
    /// </summary>
    public static char squareInfo => '\uF30F';

    /// <summary>
    /// square-j
    /// </summary>
    public static char squareJ => '\uE273';

    /// <summary>
    /// square-k
    /// </summary>
    public static char squareK => '\uE274';

    /// <summary>
    /// square-kanban
    /// </summary>
    public static char squareKanban => '\uE488';

    /// <summary>
    /// square-l
    /// </summary>
    public static char squareL => '\uE275';

    /// <summary>
    /// square-left (level-left-square)
    /// </summary>
    public static char squareLeft => '\uF351';

    /// <summary>
    /// square-list
    /// </summary>
    public static char squareList => '\uE489';

    /// <summary>
    /// square-m
    /// </summary>
    public static char squareM => '\uE276';

    /// <summary>
    /// square-minus (minus-square)
    /// </summary>
    public static char squareMinus => '\uF146';

    /// <summary>
    /// square-n
    /// </summary>
    public static char squareN => '\uE277';

    /// <summary>
    /// square-nfi
    /// </summary>
    public static char squareNfi => '\uE576';

    /// <summary>
    /// square-o
    /// </summary>
    public static char squareO => '\uE278';

    /// <summary>
    /// square-p
    /// </summary>
    public static char squareP => '\uE279';

    /// <summary>
    /// square-parking (parking-square)
    /// </summary>
    public static char squareParking => '\uF540';

    /// <summary>
    /// square-parking-slash (car-alt-slash)
    /// </summary>
    public static char squareParkingSlash => '\uF617';

    /// <summary>
    /// square-pen (pen-square, pencil-square)
    /// </summary>
    public static char squarePen => '\uF14B';

    /// <summary>
    /// square-person-confined
    /// </summary>
    public static char squarePersonConfined => '\uE577';

    /// <summary>
    /// square-phone (phone-square)
    /// </summary>
    public static char squarePhone => '\uF098';

    /// <summary>
    /// square-phone-flip (phone-square-alt)
    /// </summary>
    public static char squarePhoneFlip => '\uF87B';

    /// <summary>
    /// square-phone-hangup
    /// </summary>
    public static char squarePhoneHangup => '\uE27A';

    /// <summary>
    /// square-plus (plus-square)
    /// </summary>
    public static char squarePlus => '\uF0FE';

    /// <summary>
    /// square-poll-horizontal (poll-h)
    /// </summary>
    public static char squarePollHorizontal => '\uF682';

    /// <summary>
    /// square-poll-vertical (poll)
    /// </summary>
    public static char squarePollVertical => '\uF681';

    /// <summary>
    /// square-q
    /// </summary>
    public static char squareQ => '\uE27B';

    /// <summary>
    /// square-quarters
    /// </summary>
    public static char squareQuarters => '\uE44E';

    /// <summary>
    /// square-question (question-square)
    /// </summary>
    public static char squareQuestion => '\uF2FD';

    /// <summary>
    /// square-quote
    /// </summary>
    public static char squareQuote => '\uE329';

    /// <summary>
    /// square-r
    /// </summary>
    public static char squareR => '\uE27C';

    /// <summary>
    /// square-right (level-right-square)
    /// </summary>
    public static char squareRight => '\uF352';

    /// <summary>
    /// square-ring
    /// </summary>
    public static char squareRing => '\uE44F';

    /// <summary>
    /// square-root
    /// </summary>
    public static char squareRoot => '\uF697';

    /// <summary>
    /// square-root-variable (square-root-alt)
    /// </summary>
    public static char squareRootVariable => '\uF698';

    /// <summary>
    /// square-rss (rss-square)
    /// </summary>
    public static char squareRss => '\uF143';

    /// <summary>
    /// square-s
    /// </summary>
    public static char squareS => '\uE27D';

    /// <summary>
    /// square-share-nodes (share-alt-square)
    /// </summary>
    public static char squareShareNodes => '\uF1E1';

    /// <summary>
    /// square-sliders (sliders-square)
    /// </summary>
    public static char squareSliders => '\uF3F0';

    /// <summary>
    /// square-sliders-vertical (sliders-v-square)
    /// </summary>
    public static char squareSlidersVertical => '\uF3F2';

    /// <summary>
    /// square-small
    /// </summary>
    public static char squareSmall => '\uE27E';

    /// <summary>
    /// square-star
    /// </summary>
    public static char squareStar => '\uE27F';

    /// <summary>
    /// square-t
    /// </summary>
    public static char squareT => '\uE280';

    /// <summary>
    /// square-terminal
    /// </summary>
    public static char squareTerminal => '\uE32A';

    /// <summary>
    /// square-this-way-up (box-up)
    /// </summary>
    public static char squareThisWayUp => '\uF49F';

    /// <summary>
    /// square-u
    /// </summary>
    public static char squareU => '\uE281';

    /// <summary>
    /// square-up (level-up-square)
    /// </summary>
    public static char squareUp => '\uF353';

    /// <summary>
    /// square-up-left
    /// </summary>
    public static char squareUpLeft => '\uE282';

    /// <summary>
    /// square-up-right (external-link-square-alt)
    /// </summary>
    public static char squareUpRight => '\uF360';

    /// <summary>
    /// square-user
    /// </summary>
    public static char squareUser => '\uE283';

    /// <summary>
    /// square-v
    /// </summary>
    public static char squareV => '\uE284';

    /// <summary>
    /// square-virus
    /// </summary>
    public static char squareVirus => '\uE578';

    /// <summary>
    /// square-w
    /// </summary>
    public static char squareW => '\uE285';

    /// <summary>
    /// square-x
    /// </summary>
    public static char squareX => '\uE286';

    /// <summary>
    /// square-xmark (times-square, xmark-square)
    /// </summary>
    public static char squareXmark => '\uF2D3';

    /// <summary>
    /// square-y
    /// </summary>
    public static char squareY => '\uE287';

    /// <summary>
    /// square-z
    /// </summary>
    public static char squareZ => '\uE288';

    /// <summary>
    /// squid
    /// </summary>
    public static char squid => '\uE450';

    /// <summary>
    /// squirrel
    /// </summary>
    public static char squirrel => '\uF71A';

    /// <summary>
    /// staff
    /// </summary>
    public static char staff => '\uF71B';

    /// <summary>
    /// staff-snake (rod-asclepius, rod-snake, staff-aesculapius)
    /// </summary>
    public static char staffSnake => '\uE579';

    /// <summary>
    /// stairs
    /// </summary>
    public static char stairs => '\uE289';

    /// <summary>
    /// stamp
    /// </summary>
    public static char stamp => '\uF5BF';

    /// <summary>
    /// standard-definition
    /// </summary>
    public static char standardDefinition => '\uE28A';

    /// <summary>
    /// stapler
    /// </summary>
    public static char stapler => '\uE5AF';

    /// <summary>
    /// star
    /// </summary>
    public static char star => '\uF005';

    /// <summary>
    /// star-and-crescent
    /// </summary>
    public static char starAndCrescent => '\uF699';

    /// <summary>
    /// star-christmas
    /// </summary>
    public static char starChristmas => '\uF7D4';

    /// <summary>
    /// star-exclamation
    /// </summary>
    public static char starExclamation => '\uF2F3';

    /// <summary>
    /// star-half (star-half-empty, star-half-full)
    /// </summary>
    public static char starHalf => '\uF089';

    /// <summary>
    /// star-half-stroke (star-half-alt)
    /// </summary>
    public static char starHalfStroke => '\uF5C0';

    /// <summary>
    /// star-of-david
    /// </summary>
    public static char starOfDavid => '\uF69A';

    /// <summary>
    /// star-of-life
    /// </summary>
    public static char starOfLife => '\uF621';

    /// <summary>
    /// star-sharp
    /// </summary>
    public static char starSharp => '\uE28B';

    /// <summary>
    /// star-sharp-half
    /// </summary>
    public static char starSharpHalf => '\uE28C';

    /// <summary>
    /// star-sharp-half-stroke (star-sharp-half-alt)
    /// </summary>
    public static char starSharpHalfStroke => '\uE28D';

    /// <summary>
    /// star-shooting
    /// </summary>
    public static char starShooting => '\uE036';

    /// <summary>
    /// starfighter
    /// </summary>
    public static char starfighter => '\uE037';

    /// <summary>
    /// starfighter-twin-ion-engine
    /// </summary>
    public static char starfighterTwinIonEngine => '\uE038';

    /// <summary>
    /// starfighter-twin-ion-engine-advanced
    /// </summary>
    public static char starfighterTwinIonEngineAdvanced => '\uE28E';

    /// <summary>
    /// stars
    /// </summary>
    public static char stars => '\uF762';

    /// <summary>
    /// starship
    /// </summary>
    public static char starship => '\uE039';

    /// <summary>
    /// starship-freighter
    /// </summary>
    public static char starshipFreighter => '\uE03A';

    /// <summary>
    /// steak
    /// </summary>
    public static char steak => '\uF824';

    /// <summary>
    /// steering-wheel
    /// </summary>
    public static char steeringWheel => '\uF622';

    /// <summary>
    /// sterling-sign (gbp)
    /// </summary>
    public static char sterlingSign => '\uF154';

    /// <summary>
    /// stethoscope
    /// </summary>
    public static char stethoscope => '\uF0F1';

    /// <summary>
    /// stocking
    /// </summary>
    public static char stocking => '\uF7D5';

    /// <summary>
    /// stomach
    /// </summary>
    public static char stomach => '\uF623';

    /// <summary>
    /// stop
    /// </summary>
    public static char stop => '\uF04D';

    /// <summary>
    /// stopwatch
    /// </summary>
    public static char stopwatch => '\uF2F2';

    /// <summary>
    /// stopwatch-20
    /// </summary>
    public static char stopwatch20 => '\uE06F';

    /// <summary>
    /// store
    /// </summary>
    public static char store => '\uF54E';

    /// <summary>
    /// store-lock
    /// </summary>
    public static char storeLock => '\uE4A6';

    /// <summary>
    /// store-slash
    /// </summary>
    public static char storeSlash => '\uE071';

    /// <summary>
    /// strawberry
    /// </summary>
    public static char strawberry => '\uE32B';

    /// <summary>
    /// street-view
    /// </summary>
    public static char streetView => '\uF21D';

    /// <summary>
    /// stretcher
    /// </summary>
    public static char stretcher => '\uF825';

    /// <summary>
    /// strikethrough
    /// </summary>
    public static char strikethrough => '\uF0CC';

    /// <summary>
    /// stroopwafel
    /// </summary>
    public static char stroopwafel => '\uF551';

    /// <summary>
    /// subscript
    /// </summary>
    public static char subscript => '\uF12C';

    /// <summary>
    /// subtitles
    /// </summary>
    public static char subtitles => '\uE60F';

    /// <summary>
    /// subtitles-slash
    /// </summary>
    public static char subtitlesSlash => '\uE610';

    /// <summary>
    /// suitcase
    /// </summary>
    public static char suitcase => '\uF0F2';

    /// <summary>
    /// suitcase-medical (medkit)
    /// </summary>
    public static char suitcaseMedical => '\uF0FA';

    /// <summary>
    /// suitcase-rolling
    /// </summary>
    public static char suitcaseRolling => '\uF5C1';

    /// <summary>
    /// sun
    /// </summary>
    public static char sun => '\uF185';

    /// <summary>
    /// sun-bright
    /// </summary>
    public static char sunBright => '\uE28F';

    /// <summary>
    /// sun-cloud
    /// </summary>
    public static char sunCloud => '\uF763';

    /// <summary>
    /// sun-dust
    /// </summary>
    public static char sunDust => '\uF764';

    /// <summary>
    /// sun-haze
    /// </summary>
    public static char sunHaze => '\uF765';

    /// <summary>
    /// sun-plant-wilt
    /// </summary>
    public static char sunPlantWilt => '\uE57A';

    /// <summary>
    /// sunglasses
    /// </summary>
    public static char sunglasses => '\uF892';

    /// <summary>
    /// sunrise
    /// </summary>
    public static char sunrise => '\uF766';

    /// <summary>
    /// sunset
    /// </summary>
    public static char sunset => '\uF767';

    /// <summary>
    /// superscript
    /// </summary>
    public static char superscript => '\uF12B';

    /// <summary>
    /// sushi (nigiri-sushi)
    /// </summary>
    public static char sushi => '\uE48A';

    /// <summary>
    /// sushi-roll (maki-roll, rice-roll, sushi)
    /// </summary>
    public static char sushiRoll => '\uE48B';

    /// <summary>
    /// swap
    /// </summary>
    public static char swap => '\uE609';

    /// <summary>
    /// swap-arrows
    /// </summary>
    public static char swapArrows => '\uE60A';

    /// <summary>
    /// swatchbook
    /// </summary>
    public static char swatchbook => '\uF5C3';

    /// <summary>
    /// sword
    /// </summary>
    public static char sword => '\uF71C';

    /// <summary>
    /// sword-laser
    /// </summary>
    public static char swordLaser => '\uE03B';

    /// <summary>
    /// sword-laser-alt
    /// </summary>
    public static char swordLaserAlt => '\uE03C';

    /// <summary>
    /// swords
    /// </summary>
    public static char swords => '\uF71D';

    /// <summary>
    /// swords-laser (sabers)
    /// </summary>
    public static char swordsLaser => '\uE03D';

    /// <summary>
    /// symbols (icons)
    /// </summary>
    public static char symbols => '\uF86E';

    /// <summary>
    /// synagogue
    /// </summary>
    public static char synagogue => '\uF69B';

    /// <summary>
    /// syringe
    /// </summary>
    public static char syringe => '\uF48E';

    /// <summary>
    /// t
    /// </summary>
    public static char t => '\x54';

    /// <summary>
    /// t-rex (dinosaur)
    /// </summary>
    public static char tRex => '\uE629';

    /// <summary>
    /// table
    /// </summary>
    public static char table => '\uF0CE';

    /// <summary>
    /// table-cells
    /// </summary>
    public static char tableCells => '\uF00A';

    /// <summary>
    /// table-cells-large
    /// </summary>
    public static char tableCellsLarge => '\uF009';

    /// <summary>
    /// table-columns (columns)
    /// </summary>
    public static char tableColumns => '\uF0DB';

    /// <summary>
    /// table-layout
    /// </summary>
    public static char tableLayout => '\uE290';

    /// <summary>
    /// table-list (th-list)
    /// </summary>
    public static char tableList => '\uF00B';

    /// <summary>
    /// table-picnic
    /// </summary>
    public static char tablePicnic => '\uE32D';

    /// <summary>
    /// table-pivot
    /// </summary>
    public static char tablePivot => '\uE291';

    /// <summary>
    /// table-rows
    /// </summary>
    public static char tableRows => '\uE292';

    /// <summary>
    /// table-tennis-paddle-ball (ping-pong-paddle-ball, table-tennis)
    /// </summary>
    public static char tableTennisPaddleBall => '\uF45D';

    /// <summary>
    /// table-tree
    /// </summary>
    public static char tableTree => '\uE293';

    /// <summary>
    /// tablet
    /// </summary>
    public static char tablet => '\uF3FB';

    /// <summary>
    /// tablet-button
    /// </summary>
    public static char tabletButton => '\uF10A';

    /// <summary>
    /// tablet-rugged
    /// </summary>
    public static char tabletRugged => '\uF48F';

    /// <summary>
    /// tablet-screen
    /// </summary>
    public static char tabletScreen => '\uF3FC';

    /// <summary>
    /// tablet-screen-button (tablet-alt)
    /// </summary>
    public static char tabletScreenButton => '\uF3FA';

    /// <summary>
    /// tablets
    /// </summary>
    public static char tablets => '\uF490';

    /// <summary>
    /// tachograph-digital (tachometer-alt-fast)
    /// </summary>
    public static char tachographDigital => '\uF566';

    /// <summary>
    /// taco
    /// </summary>
    public static char taco => '\uF826';

    /// <summary>
    /// tag (price-tag)
    /// </summary>
    public static char tag => '\uF02B';

    /// <summary>
    /// tags (price-tags)
    /// </summary>
    public static char tags => '\uF02C';

    /// <summary>
    /// tally
    /// </summary>
    public static char tally => '\uF69C';

    /// <summary>
    /// tally-1
    /// </summary>
    public static char tally1 => '\uE294';

    /// <summary>
    /// tally-2
    /// </summary>
    public static char tally2 => '\uE295';

    /// <summary>
    /// tally-3
    /// </summary>
    public static char tally3 => '\uE296';

    /// <summary>
    /// tally-4
    /// </summary>
    public static char tally4 => '\uE297';

    /// <summary>
    /// tamale
    /// </summary>
    public static char tamale => '\uE451';

    /// <summary>
    /// tank-water
    /// </summary>
    public static char tankWater => '\uE452';

    /// <summary>
    /// tape
    /// </summary>
    public static char tape => '\uF4DB';

    /// <summary>
    /// tarp
    /// </summary>
    public static char tarp => '\uE57B';

    /// <summary>
    /// tarp-droplet
    /// </summary>
    public static char tarpDroplet => '\uE57C';

    /// <summary>
    /// taxi (cab)
    /// </summary>
    public static char taxi => '\uF1BA';

    /// <summary>
    /// taxi-bus
    /// </summary>
    public static char taxiBus => '\uE298';

    /// <summary>
    /// teddy-bear
    /// </summary>
    public static char teddyBear => '\uE3CF';

    /// <summary>
    /// teeth
    /// </summary>
    public static char teeth => '\uF62E';

    /// <summary>
    /// teeth-open
    /// </summary>
    public static char teethOpen => '\uF62F';

    /// <summary>
    /// telescope
    /// </summary>
    public static char telescope => '\uE03E';

    /// <summary>
    /// temperature-arrow-down (temperature-down)
    /// </summary>
    public static char temperatureArrowDown => '\uE03F';

    /// <summary>
    /// temperature-arrow-up (temperature-up)
    /// </summary>
    public static char temperatureArrowUp => '\uE040';

    /// <summary>
    /// temperature-empty (temperature-0, thermometer-0, thermometer-empty)
    /// </summary>
    public static char temperatureEmpty => '\uF2CB';

    /// <summary>
    /// temperature-full (temperature-4, thermometer-4, thermometer-full)
    /// </summary>
    public static char temperatureFull => '\uF2C7';

    /// <summary>
    /// temperature-half (temperature-2, thermometer-2, thermometer-half)
    /// </summary>
    public static char temperatureHalf => '\uF2C9';

    /// <summary>
    /// temperature-high
    /// </summary>
    public static char temperatureHigh => '\uF769';

    /// <summary>
    /// temperature-list
    /// </summary>
    public static char temperatureList => '\uE299';

    /// <summary>
    /// temperature-low
    /// </summary>
    public static char temperatureLow => '\uF76B';

    /// <summary>
    /// temperature-quarter (temperature-1, thermometer-1, thermometer-quarter)
    /// </summary>
    public static char temperatureQuarter => '\uF2CA';

    /// <summary>
    /// temperature-snow (thermometer-snow)
    /// </summary>
    public static char temperatureSnow => '\uF768';

    /// <summary>
    /// temperature-sun (thermometer-sun)
    /// </summary>
    public static char temperatureSun => '\uF76A';

    /// <summary>
    /// temperature-three-quarters (temperature-3, thermometer-3, thermometer-three-quarters)
    /// </summary>
    public static char temperatureThreeQuarters => '\uF2C8';

    /// <summary>
    /// tenge-sign (tenge)
    /// </summary>
    public static char tengeSign => '\uF7D7';

    /// <summary>
    /// tennis-ball (tennis)
    /// </summary>
    public static char tennisBall => '\uF45E';

    /// <summary>
    /// tent
    /// </summary>
    public static char tent => '\uE57D';

    /// <summary>
    /// tent-arrow-down-to-line
    /// </summary>
    public static char tentArrowDownToLine => '\uE57E';

    /// <summary>
    /// tent-arrow-left-right
    /// </summary>
    public static char tentArrowLeftRight => '\uE57F';

    /// <summary>
    /// tent-arrow-turn-left
    /// </summary>
    public static char tentArrowTurnLeft => '\uE580';

    /// <summary>
    /// tent-arrows-down
    /// </summary>
    public static char tentArrowsDown => '\uE581';

    /// <summary>
    /// tent-double-peak
    /// </summary>
    public static char tentDoublePeak => '\uE627';

    /// <summary>
    /// tents
    /// </summary>
    public static char tents => '\uE582';

    /// <summary>
    /// terminal
    /// </summary>
    public static char terminal => '\uF120';

    /// <summary>
    /// text
    /// </summary>
    public static char text => '\uF893';

    /// <summary>
    /// text-height
    /// </summary>
    public static char textHeight => '\uF034';

    /// <summary>
    /// text-size
    /// </summary>
    public static char textSize => '\uF894';

    /// <summary>
    /// text-slash (remove-format)
    /// </summary>
    public static char textSlash => '\uF87D';

    /// <summary>
    /// text-width
    /// </summary>
    public static char textWidth => '\uF035';

    /// <summary>
    /// thermometer
    /// </summary>
    public static char thermometer => '\uF491';

    /// <summary>
    /// theta
    /// </summary>
    public static char theta => '\uF69E';

    /// <summary>
    /// thought-bubble
    /// </summary>
    public static char thoughtBubble => '\uE32E';

    /// <summary>
    /// thumbs-down
    /// </summary>
    public static char thumbsDown => '\uF165';

    /// <summary>
    /// thumbs-up
    /// </summary>
    public static char thumbsUp => '\uF164';

    /// <summary>
    /// thumbtack (map-pin)
    /// </summary>
    public static char thumbtack => '\uF08D';

    /// <summary>
    /// tick
    /// </summary>
    public static char tick => '\uE32F';

    /// <summary>
    /// ticket
    /// </summary>
    public static char ticket => '\uF145';

    /// <summary>
    /// ticket-airline
    /// </summary>
    public static char ticketAirline => '\uE29A';

    /// <summary>
    /// ticket-perforated
    /// </summary>
    public static char ticketPerforated => '\uE63E';

    /// <summary>
    /// ticket-simple
    /// </summary>
    public static char ticketSimple => '\uF3FF';

    /// <summary>
    /// tickets
    /// </summary>
    public static char tickets => '\uE658';

    /// <summary>
    /// tickets-airline
    /// </summary>
    public static char ticketsAirline => '\uE29B';

    /// <summary>
    /// tickets-perforated
    /// </summary>
    public static char ticketsPerforated => '\uE63F';

    /// <summary>
    /// tickets-simple (tickets-alt)
    /// </summary>
    public static char ticketsSimple => '\uE659';

    /// <summary>
    /// tilde
    /// </summary>
    public static char tilde => '\x7E';

    /// <summary>
    /// timeline
    /// </summary>
    public static char timeline => '\uE29C';

    /// <summary>
    /// timeline-arrow
    /// </summary>
    public static char timelineArrow => '\uE29D';

    /// <summary>
    /// timer
    /// </summary>
    public static char timer => '\uE29E';

    /// <summary>
    /// tire
    /// </summary>
    public static char tire => '\uF631';

    /// <summary>
    /// tire-flat
    /// </summary>
    public static char tireFlat => '\uF632';

    /// <summary>
    /// tire-pressure-warning
    /// </summary>
    public static char tirePressureWarning => '\uF633';

    /// <summary>
    /// tire-rugged
    /// </summary>
    public static char tireRugged => '\uF634';

    /// <summary>
    /// toggle-large-off
    /// </summary>
    public static char toggleLargeOff => '\uE5B0';

    /// <summary>
    /// toggle-large-on
    /// </summary>
    public static char toggleLargeOn => '\uE5B1';

    /// <summary>
    /// toggle-off
    /// </summary>
    public static char toggleOff => '\uF204';

    /// <summary>
    /// toggle-on
    /// </summary>
    public static char toggleOn => '\uF205';

    /// <summary>
    /// toilet
    /// </summary>
    public static char toilet => '\uF7D8';

    /// <summary>
    /// toilet-paper
    /// </summary>
    public static char toiletPaper => '\uF71E';

    /// <summary>
    /// toilet-paper-blank
    /// </summary>
    public static char toiletPaperBlank => '\uF71F';

    /// <summary>
    /// toilet-paper-blank-under
    /// </summary>
    public static char toiletPaperBlankUnder => '\uE29F';

    /// <summary>
    /// toilet-paper-check
    /// </summary>
    public static char toiletPaperCheck => '\uE5B2';

    /// <summary>
    /// toilet-paper-slash
    /// </summary>
    public static char toiletPaperSlash => '\uE072';

    /// <summary>
    /// toilet-paper-under
    /// </summary>
    public static char toiletPaperUnder => '\uE2A0';

    /// <summary>
    /// toilet-paper-under-slash
    /// </summary>
    public static char toiletPaperUnderSlash => '\uE2A1';

    /// <summary>
    /// toilet-paper-xmark
    /// </summary>
    public static char toiletPaperXmark => '\uE5B3';

    /// <summary>
    /// toilet-portable
    /// </summary>
    public static char toiletPortable => '\uE583';

    /// <summary>
    /// toilets-portable
    /// </summary>
    public static char toiletsPortable => '\uE584';

    /// <summary>
    /// tomato
    /// </summary>
    public static char tomato => '\uE330';

    /// <summary>
    /// tombstone
    /// </summary>
    public static char tombstone => '\uF720';

    /// <summary>
    /// tombstone-blank (tombstone-alt)
    /// </summary>
    public static char tombstoneBlank => '\uF721';

    /// <summary>
    /// toolbox
    /// </summary>
    public static char toolbox => '\uF552';

    /// <summary>
    /// tooth
    /// </summary>
    public static char tooth => '\uF5C9';

    /// <summary>
    /// toothbrush
    /// </summary>
    public static char toothbrush => '\uF635';

    /// <summary>
    /// torii-gate
    /// </summary>
    public static char toriiGate => '\uF6A1';

    /// <summary>
    /// tornado
    /// </summary>
    public static char tornado => '\uF76F';

    /// <summary>
    /// tower-broadcast (broadcast-tower)
    /// </summary>
    public static char towerBroadcast => '\uF519';

    /// <summary>
    /// tower-cell
    /// </summary>
    public static char towerCell => '\uE585';

    /// <summary>
    /// tower-control
    /// </summary>
    public static char towerControl => '\uE2A2';

    /// <summary>
    /// tower-observation
    /// </summary>
    public static char towerObservation => '\uE586';

    /// <summary>
    /// tractor
    /// </summary>
    public static char tractor => '\uF722';

    /// <summary>
    /// trademark
    /// </summary>
    public static char trademark => '\uF25C';

    /// <summary>
    /// traffic-cone
    /// </summary>
    public static char trafficCone => '\uF636';

    /// <summary>
    /// traffic-light
    /// </summary>
    public static char trafficLight => '\uF637';

    /// <summary>
    /// traffic-light-go
    /// </summary>
    public static char trafficLightGo => '\uF638';

    /// <summary>
    /// traffic-light-slow
    /// </summary>
    public static char trafficLightSlow => '\uF639';

    /// <summary>
    /// traffic-light-stop
    /// </summary>
    public static char trafficLightStop => '\uF63A';

    /// <summary>
    /// trailer
    /// </summary>
    public static char trailer => '\uE041';

    /// <summary>
    /// train (train-tram)
    /// </summary>
    public static char train => '\uF238';

    /// <summary>
    /// train-subway (subway)
    /// </summary>
    public static char trainSubway => '\uF239';

    /// <summary>
    /// train-subway-tunnel (subway-tunnel)
    /// </summary>
    public static char trainSubwayTunnel => '\uE2A3';

    /// <summary>
    /// train-track
    /// </summary>
    public static char trainTrack => '\uE453';

    /// <summary>
    /// train-tram
    /// </summary>
    public static char trainTram => '\uE5B4';

    /// <summary>
    /// train-tunnel
    /// </summary>
    public static char trainTunnel => '\uE454';

    /// <summary>
    /// transformer-bolt
    /// </summary>
    public static char transformerBolt => '\uE2A4';

    /// <summary>
    /// transgender (gender-alt)
    /// </summary>
    public static char transgender => '\uF225';

    /// <summary>
    /// transporter
    /// </summary>
    public static char transporter => '\uE042';

    /// <summary>
    /// transporter-1
    /// </summary>
    public static char transporter1 => '\uE043';

    /// <summary>
    /// transporter-2
    /// </summary>
    public static char transporter2 => '\uE044';

    /// <summary>
    /// transporter-3
    /// </summary>
    public static char transporter3 => '\uE045';

    /// <summary>
    /// transporter-4
    /// </summary>
    public static char transporter4 => '\uE2A5';

    /// <summary>
    /// transporter-5
    /// </summary>
    public static char transporter5 => '\uE2A6';

    /// <summary>
    /// transporter-6
    /// </summary>
    public static char transporter6 => '\uE2A7';

    /// <summary>
    /// transporter-7
    /// </summary>
    public static char transporter7 => '\uE2A8';

    /// <summary>
    /// transporter-empty
    /// </summary>
    public static char transporterEmpty => '\uE046';

    /// <summary>
    /// trash (trash-alt)
    /// </summary>
    public static char trash => '\uF1F8';

    /// <summary>
    /// trash-arrow-up (trash-restore)
    /// </summary>
    public static char trashArrowUp => '\uF829';

    /// <summary>
    /// trash-can
    /// </summary>
    public static char trashCan => '\uF2ED';

    /// <summary>
    /// trash-can-arrow-up (trash-restore-alt)
    /// </summary>
    public static char trashCanArrowUp => '\uF82A';

    /// <summary>
    /// trash-can-check
    /// </summary>
    public static char trashCanCheck => '\uE2A9';

    /// <summary>
    /// trash-can-clock
    /// </summary>
    public static char trashCanClock => '\uE2AA';

    /// <summary>
    /// trash-can-list
    /// </summary>
    public static char trashCanList => '\uE2AB';

    /// <summary>
    /// trash-can-plus
    /// </summary>
    public static char trashCanPlus => '\uE2AC';

    /// <summary>
    /// trash-can-slash (trash-slash-alt)
    /// </summary>
    public static char trashCanSlash => '\uE2AD';

    /// <summary>
    /// trash-can-undo (trash-undo-alt)
    /// </summary>
    public static char trashCanUndo => '\uF896';

    /// <summary>
    /// trash-can-xmark
    /// </summary>
    public static char trashCanXmark => '\uE2AE';

    /// <summary>
    /// trash-check
    /// </summary>
    public static char trashCheck => '\uE2AF';

    /// <summary>
    /// trash-clock
    /// </summary>
    public static char trashClock => '\uE2B0';

    /// <summary>
    /// trash-list
    /// </summary>
    public static char trashList => '\uE2B1';

    /// <summary>
    /// trash-plus
    /// </summary>
    public static char trashPlus => '\uE2B2';

    /// <summary>
    /// trash-slash
    /// </summary>
    public static char trashSlash => '\uE2B3';

    /// <summary>
    /// trash-undo
    /// </summary>
    public static char trashUndo => '\uF895';

    /// <summary>
    /// trash-xmark
    /// </summary>
    public static char trashXmark => '\uE2B4';

    /// <summary>
    /// treasure-chest
    /// </summary>
    public static char treasureChest => '\uF723';

    /// <summary>
    /// tree
    /// </summary>
    public static char tree => '\uF1BB';

    /// <summary>
    /// tree-christmas
    /// </summary>
    public static char treeChristmas => '\uF7DB';

    /// <summary>
    /// tree-city
    /// </summary>
    public static char treeCity => '\uE587';

    /// <summary>
    /// tree-deciduous (tree-alt)
    /// </summary>
    public static char treeDeciduous => '\uF400';

    /// <summary>
    /// tree-decorated
    /// </summary>
    public static char treeDecorated => '\uF7DC';

    /// <summary>
    /// tree-large
    /// </summary>
    public static char treeLarge => '\uF7DD';

    /// <summary>
    /// tree-palm
    /// </summary>
    public static char treePalm => '\uF82B';

    /// <summary>
    /// trees
    /// </summary>
    public static char trees => '\uF724';

    /// <summary>
    /// triangle
    /// </summary>
    public static char triangle => '\uF2EC';

    /// <summary>
    /// triangle-exclamation (exclamation-triangle, warning)
    /// </summary>
    public static char triangleExclamation => '\uF071';

    /// <summary>
    /// triangle-instrument (musical-triangle)
    /// </summary>
    public static char triangleInstrument => '\uF8E2';

    /// <summary>
    /// triangle-person-digging (construction)
    /// </summary>
    public static char trianglePersonDigging => '\uF85D';

    /// <summary>
    /// tricycle
    /// </summary>
    public static char tricycle => '\uE5C3';

    /// <summary>
    /// tricycle-adult
    /// </summary>
    public static char tricycleAdult => '\uE5C4';

    /// <summary>
    /// trillium
    /// </summary>
    public static char trillium => '\uE588';

    /// <summary>
    /// trophy
    /// </summary>
    public static char trophy => '\uF091';

    /// <summary>
    /// trophy-star (trophy-alt)
    /// </summary>
    public static char trophyStar => '\uF2EB';

    /// <summary>
    /// trowel
    /// </summary>
    public static char trowel => '\uE589';

    /// <summary>
    /// trowel-bricks
    /// </summary>
    public static char trowelBricks => '\uE58A';

    /// <summary>
    /// truck
    /// </summary>
    public static char truck => '\uF0D1';

    /// <summary>
    /// truck-arrow-right
    /// </summary>
    public static char truckArrowRight => '\uE58B';

    /// <summary>
    /// truck-bolt
    /// </summary>
    public static char truckBolt => '\uE3D0';

    /// <summary>
    /// truck-clock (shipping-timed)
    /// </summary>
    public static char truckClock => '\uF48C';

    /// <summary>
    /// truck-container
    /// </summary>
    public static char truckContainer => '\uF4DC';

    /// <summary>
    /// truck-container-empty
    /// </summary>
    public static char truckContainerEmpty => '\uE2B5';

    /// <summary>
    /// truck-droplet
    /// </summary>
    public static char truckDroplet => '\uE58C';

    /// <summary>
    /// truck-fast (shipping-fast)
    /// </summary>
    public static char truckFast => '\uF48B';

    /// <summary>
    /// truck-field
    /// </summary>
    public static char truckField => '\uE58D';

    /// <summary>
    /// truck-field-un
    /// </summary>
    public static char truckFieldUn => '\uE58E';

    /// <summary>
    /// truck-fire
    /// </summary>
    public static char truckFire => '\uE65A';

    /// <summary>
    /// truck-flatbed
    /// </summary>
    public static char truckFlatbed => '\uE2B6';

    /// <summary>
    /// truck-front
    /// </summary>
    public static char truckFront => '\uE2B7';

    /// <summary>
    /// truck-ladder
    /// </summary>
    public static char truckLadder => '\uE657';

    /// <summary>
    /// truck-medical (ambulance)
    /// </summary>
    public static char truckMedical => '\uF0F9';

    /// <summary>
    /// truck-monster
    /// </summary>
    public static char truckMonster => '\uF63B';

    /// <summary>
    /// truck-moving (truck-loading)
    /// </summary>
    public static char truckMoving => '\uF4DF';

    /// <summary>
    /// truck-pickup
    /// </summary>
    public static char truckPickup => '\uF63C';

    /// <summary>
    /// truck-plane
    /// </summary>
    public static char truckPlane => '\uE58F';

    /// <summary>
    /// truck-plow
    /// </summary>
    public static char truckPlow => '\uF7DE';

    /// <summary>
    /// truck-ramp (dolly-flatbed-alt)
    /// </summary>
    public static char truckRamp => '\uF4E0';

    /// <summary>
    /// truck-ramp-box (dolly-flatbed-empty)
    /// </summary>
    public static char truckRampBox => '\uF4DE';

    /// <summary>
    /// truck-ramp-couch (dolly-flatbed)
    /// </summary>
    public static char truckRampCouch => '\uF4DD';

    /// <summary>
    /// truck-tow
    /// </summary>
    public static char truckTow => '\uE2B8';

    /// <summary>
    /// truck-utensils
    /// </summary>
    public static char truckUtensils => '\uE628';

    /// <summary>
    /// trumpet
    /// </summary>
    public static char trumpet => '\uF8E3';

    /// <summary>
    /// tty (teletype)
    /// </summary>
    public static char tty => '\uF1E4';

    /// <summary>
    /// tty-answer (teletype-answer)
    /// </summary>
    public static char ttyAnswer => '\uE2B9';

    /// <summary>
    /// tugrik-sign
    /// </summary>
    public static char tugrikSign => '\uE2BA';

    /// <summary>
    /// turkey
    /// </summary>
    public static char turkey => '\uF725';

    /// <summary>
    /// turkish-lira-sign (lira)
    /// </summary>
    public static char turkishLiraSign => '\uE2BB';

    /// <summary>
    /// turn-down (level-down)
    /// </summary>
    public static char turnDown => '\uF3BE';

    /// <summary>
    /// turn-down-left
    /// </summary>
    public static char turnDownLeft => '\uE331';

    /// <summary>
    /// turn-down-right
    /// </summary>
    public static char turnDownRight => '\uE455';

    /// <summary>
    /// turn-left
    /// </summary>
    public static char turnLeft => '\uE636';

    /// <summary>
    /// turn-left-down
    /// </summary>
    public static char turnLeftDown => '\uE637';

    /// <summary>
    /// turn-left-up
    /// </summary>
    public static char turnLeftUp => '\uE638';

    /// <summary>
    /// turn-right
    /// </summary>
    public static char turnRight => '\uE639';

    /// <summary>
    /// turn-up (level-up)
    /// </summary>
    public static char turnUp => '\uF3BF';

    /// <summary>
    /// turntable
    /// </summary>
    public static char turntable => '\uF8E4';

    /// <summary>
    /// turtle
    /// </summary>
    public static char turtle => '\uF726';

    /// <summary>
    /// tv (television, tv-alt)
    /// </summary>
    public static char tv => '\uF26C';

    /// <summary>
    /// tv-music
    /// </summary>
    public static char tvMusic => '\uF8E6';

    /// <summary>
    /// tv-retro
    /// </summary>
    public static char tvRetro => '\uF401';

    /// <summary>
    /// typewriter
    /// </summary>
    public static char typewriter => '\uF8E7';

    /// <summary>
    /// u
    /// </summary>
    public static char u => '\x55';

    /// <summary>
    /// ufo
    /// </summary>
    public static char ufo => '\uE047';

    /// <summary>
    /// ufo-beam
    /// </summary>
    public static char ufoBeam => '\uE048';

    /// <summary>
    /// umbrella
    /// </summary>
    public static char umbrella => '\uF0E9';

    /// <summary>
    /// umbrella-beach
    /// </summary>
    public static char umbrellaBeach => '\uF5CA';

    /// <summary>
    /// umbrella-simple
    /// </summary>
    public static char umbrellaSimple => '\uE2BC';

    /// <summary>
    /// underline
    /// </summary>
    public static char underline => '\uF0CD';

    /// <summary>
    /// unicorn
    /// </summary>
    public static char unicorn => '\uF727';

    /// <summary>
    /// uniform-martial-arts
    /// </summary>
    public static char uniformMartialArts => '\uE3D1';

    /// <summary>
    /// union
    /// </summary>
    public static char union => '\uF6A2';

    /// <summary>
    /// universal-access
    /// </summary>
    public static char universalAccess => '\uF29A';

    /// <summary>
    /// unlock
    /// </summary>
    public static char unlock => '\uF09C';

    /// <summary>
    /// unlock-keyhole (unlock-alt)
    /// </summary>
    public static char unlockKeyhole => '\uF13E';

    /// <summary>
    /// up
    /// </summary>
    public static char up => '\uF357';

    /// <summary>
    /// up-down (sort-alt)
    /// </summary>
    public static char upDown => '\uF338';

    /// <summary>
    /// up-down-left-right (expand-arrows)
    /// </summary>
    public static char upDownLeftRight => '\uF0B2';

    /// <summary>
    /// up-from-bracket
    /// </summary>
    public static char upFromBracket => '\uE590';

    /// <summary>
    /// up-from-dotted-line
    /// </summary>
    public static char upFromDottedLine => '\uE456';

    /// <summary>
    /// up-from-line (arrow-alt-from-bottom)
    /// </summary>
    public static char upFromLine => '\uF346';

    /// <summary>
    /// up-left
    /// </summary>
    public static char upLeft => '\uE2BD';

    /// <summary>
    /// up-long (long-arrow-alt-up)
    /// </summary>
    public static char upLong => '\uF30C';

    /// <summary>
    /// up-right
    /// </summary>
    public static char upRight => '\uE2BE';

    /// <summary>
    /// up-right-and-down-left-from-center (expand-alt)
    /// </summary>
    public static char upRightAndDownLeftFromCenter => '\uF424';

    /// <summary>
    /// up-right-from-square (external-link-alt)
    /// </summary>
    public static char upRightFromSquare => '\uF35D';

    /// <summary>
    /// up-to-dotted-line
    /// </summary>
    public static char upToDottedLine => '\uE457';

    /// <summary>
    /// up-to-line (arrow-alt-to-top)
    /// </summary>
    public static char upToLine => '\uF34D';

    /// <summary>
    /// upload
    /// </summary>
    public static char upload => '\uF093';

    /// <summary>
    /// usb-drive
    /// </summary>
    public static char usbDrive => '\uF8E9';

    /// <summary>
    /// user (user-alt)
    /// </summary>
    public static char user => '\uF007';

    /// <summary>
    /// user-alien
    /// </summary>
    public static char userAlien => '\uE04A';

    /// <summary>
    /// user-astronaut
    /// </summary>
    public static char userAstronaut => '\uF4FB';

    /// <summary>
    /// user-bounty-hunter (mandalorian)
    /// </summary>
    public static char userBountyHunter => '\uE2BF';

    /// <summary>
    /// user-check
    /// </summary>
    public static char userCheck => '\uF4FC';

    /// <summary>
    /// user-chef
    /// </summary>
    public static char userChef => '\uE3D2';

    /// <summary>
    /// user-clock
    /// </summary>
    public static char userClock => '\uF4FD';

    /// <summary>
    /// user-cowboy
    /// </summary>
    public static char userCowboy => '\uF8EA';

    /// <summary>
    /// user-crown
    /// </summary>
    public static char userCrown => '\uF6A4';

    /// <summary>
    /// user-doctor (user-md)
    /// </summary>
    public static char userDoctor => '\uF0F0';

    /// <summary>
    /// user-doctor-hair
    /// </summary>
    public static char userDoctorHair => '\uE458';

    /// <summary>
    /// user-doctor-hair-long
    /// </summary>
    public static char userDoctorHairLong => '\uE459';

    /// <summary>
    /// user-doctor-message (user-md-chat)
    /// </summary>
    public static char userDoctorMessage => '\uF82E';

    /// <summary>
    /// user-gear (user-cog)
    /// </summary>
    public static char userGear => '\uF4FE';

    /// <summary>
    /// user-graduate
    /// </summary>
    public static char userGraduate => '\uF501';

    /// <summary>
    /// user-group (user-friends)
    /// </summary>
    public static char userGroup => '\uF500';

    /// <summary>
    /// user-group-crown (users-crown)
    /// </summary>
    public static char userGroupCrown => '\uF6A5';

    /// <summary>
    /// user-group-simple
    /// </summary>
    public static char userGroupSimple => '\uE603';

    /// <summary>
    /// user-hair
    /// </summary>
    public static char userHair => '\uE45A';

    /// <summary>
    /// user-hair-buns
    /// </summary>
    public static char userHairBuns => '\uE3D3';

    /// <summary>
    /// user-hair-long
    /// </summary>
    public static char userHairLong => '\uE45B';

    /// <summary>
    /// user-hair-mullet (business-front)
    /// </summary>
    public static char userHairMullet => '\uE45C';

    /// <summary>
    /// user-headset
    /// </summary>
    public static char userHeadset => '\uF82D';

    /// <summary>
    /// user-helmet-safety (user-construction, user-hard-hat)
    /// </summary>
    public static char userHelmetSafety => '\uF82C';

    /// <summary>
    /// user-injured
    /// </summary>
    public static char userInjured => '\uF728';

    /// <summary>
    /// user-large
    /// </summary>
    public static char userLarge => '\uF406';

    /// <summary>
    /// user-large-slash (user-alt-slash)
    /// </summary>
    public static char userLargeSlash => '\uF4FA';

    /// <summary>
    /// user-lock
    /// </summary>
    public static char userLock => '\uF502';

    /// <summary>
    /// user-magnifying-glass
    /// </summary>
    public static char userMagnifyingGlass => '\uE5C5';

    /// <summary>
    /// user-minus
    /// </summary>
    public static char userMinus => '\uF503';

    /// <summary>
    /// user-music
    /// </summary>
    public static char userMusic => '\uF8EB';

    /// <summary>
    /// user-ninja
    /// </summary>
    public static char userNinja => '\uF504';

    /// <summary>
    /// user-nurse
    /// </summary>
    public static char userNurse => '\uF82F';

    /// <summary>
    /// user-nurse-hair
    /// </summary>
    public static char userNurseHair => '\uE45D';

    /// <summary>
    /// user-nurse-hair-long
    /// </summary>
    public static char userNurseHairLong => '\uE45E';

    /// <summary>
    /// user-pen (user-edit)
    /// </summary>
    public static char userPen => '\uF4FF';

    /// <summary>
    /// user-pilot
    /// </summary>
    public static char userPilot => '\uE2C0';

    /// <summary>
    /// user-pilot-tie
    /// </summary>
    public static char userPilotTie => '\uE2C1';

    /// <summary>
    /// user-plus
    /// </summary>
    public static char userPlus => '\uF234';

    /// <summary>
    /// user-police (police)
    /// </summary>
    public static char userPolice => '\uE333';

    /// <summary>
    /// user-police-tie (police-tie)
    /// </summary>
    public static char userPoliceTie => '\uE334';

    /// <summary>
    /// user-robot (robot)
    /// </summary>
    public static char userRobot => '\uE04B';

    /// <summary>
    /// user-robot-xmarks
    /// </summary>
    public static char userRobotXmarks => '\uE4A7';

    /// <summary>
    /// user-secret
    /// </summary>
    public static char userSecret => '\uF21B';

    /// <summary>
    /// user-shakespeare
    /// </summary>
    public static char userShakespeare => '\uE2C2';

    /// <summary>
    /// user-shield
    /// </summary>
    public static char userShield => '\uF505';

    /// <summary>
    /// user-slash
    /// </summary>
    public static char userSlash => '\uF506';

    /// <summary>
    /// user-tag
    /// </summary>
    public static char userTag => '\uF507';

    /// <summary>
    /// user-tie
    /// </summary>
    public static char userTie => '\uF508';

    /// <summary>
    /// user-tie-hair
    /// </summary>
    public static char userTieHair => '\uE45F';

    /// <summary>
    /// user-tie-hair-long
    /// </summary>
    public static char userTieHairLong => '\uE460';

    /// <summary>
    /// user-unlock
    /// </summary>
    public static char userUnlock => '\uE058';

    /// <summary>
    /// user-visor
    /// </summary>
    public static char userVisor => '\uE04C';

    /// <summary>
    /// user-vneck
    /// </summary>
    public static char userVneck => '\uE461';

    /// <summary>
    /// user-vneck-hair
    /// </summary>
    public static char userVneckHair => '\uE462';

    /// <summary>
    /// user-vneck-hair-long
    /// </summary>
    public static char userVneckHairLong => '\uE463';

    /// <summary>
    /// user-xmark (user-times)
    /// </summary>
    public static char userXmark => '\uF235';

    /// <summary>
    /// users
    /// </summary>
    public static char users => '\uF0C0';

    /// <summary>
    /// users-between-lines
    /// </summary>
    public static char usersBetweenLines => '\uE591';

    /// <summary>
    /// users-gear (users-cog)
    /// </summary>
    public static char usersGear => '\uF509';

    /// <summary>
    /// users-line
    /// </summary>
    public static char usersLine => '\uE592';
}

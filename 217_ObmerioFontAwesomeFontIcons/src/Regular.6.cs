namespace Obmerio.FontAwesome.FontIcons;

/// <summary>
/// Regular style icons.
/// </summary>
public static partial class Regular
{
    /// <summary>
    /// <br />Unicode: <c>\uF830</c>
    /// <br />Class: <c>fa-regular fa-users-medical</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char usersMedical => '\uF830';

    /// <summary>
    /// <br />Unicode: <c>\uE593</c>
    /// <br />Class: <c>fa-regular fa-users-rays</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char usersRays => '\uE593';

    /// <summary>
    /// <br />Unicode: <c>\uE594</c>
    /// <br />Class: <c>fa-regular fa-users-rectangle</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char usersRectangle => '\uE594';

    /// <summary>
    /// <br />Unicode: <c>\uE073</c>
    /// <br />Class: <c>fa-regular fa-users-slash</c>
    /// <br />Version: <c>6.4.0</c>
    /// </summary>
    public static char usersSlash => '\uE073';

    /// <summary>
    /// <br />Unicode: <c>\uE595</c>
    /// <br />Class: <c>fa-regular fa-users-viewfinder</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char usersViewfinder => '\uE595';

    /// <summary>
    /// <br />Unicode: <c>\uF2E7</c>
    /// <br />Class: <c>fa-regular fa-utensils</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char utensils => '\uF2E7';

    /// <summary>
    /// <br />Unicode: <c>\uE464</c>
    /// <br />Class: <c>fa-regular fa-utensils-slash</c>
    /// <br />Version: <c>6.4.0</c>
    /// </summary>
    public static char utensilsSlash => '\uE464';

    /// <summary>
    /// <br />Unicode: <c>\uE2C3</c>
    /// <br />Class: <c>fa-regular fa-utility-pole</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char utilityPole => '\uE2C3';

    /// <summary>
    /// <br />Unicode: <c>\uE2C4</c>
    /// <br />Class: <c>fa-regular fa-utility-pole-double</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char utilityPoleDouble => '\uE2C4';

    /// <summary>
    /// <br />Unicode: <c>V</c>
    /// <br />Class: <c>fa-regular fa-v</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char v => 'V';

    /// <summary>
    /// <br />Unicode: <c>\uE04D</c>
    /// <br />Class: <c>fa-regular fa-vacuum</c>
    /// <br />Version: <c>6.1.0</c>
    /// </summary>
    public static char vacuum => '\uE04D';

    /// <summary>
    /// <br />Unicode: <c>\uE04E</c>
    /// <br />Class: <c>fa-regular fa-vacuum-robot</c>
    /// <br />Version: <c>6.1.0</c>
    /// </summary>
    public static char vacuumRobot => '\uE04E';

    /// <summary>
    /// <br />Unicode: <c>\uF6A6</c>
    /// <br />Class: <c>fa-regular fa-value-absolute</c>
    /// <br />Version: <c>7.2.0</c>
    /// </summary>
    public static char valueAbsolute => '\uF6A6';

    /// <summary>
    /// <br />Unicode: <c>\uF5B6</c>
    /// <br />Class: <c>fa-regular fa-van-shuttle</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char vanShuttle => '\uF5B6';

    /// <summary>
    /// <br />Unicode: <c>\uE2C5</c>
    /// <br />Class: <c>fa-regular fa-vault</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char vault => '\uE2C5';

    /// <summary>
    /// <br />Unicode: <c>\uE2C6</c>
    /// <br />Class: <c>fa-regular fa-vector-circle</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char vectorCircle => '\uE2C6';

    /// <summary>
    /// <br />Unicode: <c>\uE2C7</c>
    /// <br />Class: <c>fa-regular fa-vector-polygon</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char vectorPolygon => '\uE2C7';

    /// <summary>
    /// <br />Unicode: <c>\uF5CB</c>
    /// <br />Class: <c>fa-regular fa-vector-square</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char vectorSquare => '\uF5CB';

    /// <summary>
    /// <br />Unicode: <c>\uE465</c>
    /// <br />Class: <c>fa-regular fa-vent-damper</c>
    /// <br />Version: <c>6.4.0</c>
    /// </summary>
    public static char ventDamper => '\uE465';

    /// <summary>
    /// <br />Unicode: <c>\uF221</c>
    /// <br />Class: <c>fa-regular fa-venus</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char venus => '\uF221';

    /// <summary>
    /// <br />Unicode: <c>\uF226</c>
    /// <br />Class: <c>fa-regular fa-venus-double</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char venusDouble => '\uF226';

    /// <summary>
    /// <br />Unicode: <c>\uF228</c>
    /// <br />Class: <c>fa-regular fa-venus-mars</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char venusMars => '\uF228';

    /// <summary>
    /// <br />Unicode: <c>\uE085</c>
    /// <br />Class: <c>fa-regular fa-vest</c>
    /// <br />Version: <c>6.1.0, patches: 6.5.1</c>
    /// </summary>
    public static char vest => '\uE085';

    /// <summary>
    /// <br />Unicode: <c>\uE086</c>
    /// <br />Class: <c>fa-regular fa-vest-patches</c>
    /// <br />Version: <c>6.1.0, patches: 6.5.1</c>
    /// </summary>
    public static char vestPatches => '\uE086';

    /// <summary>
    /// <br />Unicode: <c>\uF492</c>
    /// <br />Class: <c>fa-regular fa-vial</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char vial => '\uF492';

    /// <summary>
    /// <br />Unicode: <c>\uE596</c>
    /// <br />Class: <c>fa-regular fa-vial-circle-check</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char vialCircleCheck => '\uE596';

    /// <summary>
    /// <br />Unicode: <c>\uE597</c>
    /// <br />Class: <c>fa-regular fa-vial-virus</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char vialVirus => '\uE597';

    /// <summary>
    /// <br />Unicode: <c>\uF493</c>
    /// <br />Class: <c>fa-regular fa-vials</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char vials => '\uF493';

    /// <summary>
    /// <br />Unicode: <c>\uF03D</c>
    /// <br />Class: <c>fa-regular fa-video</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char video => '\uF03D';

    /// <summary>
    /// <br />Unicode: <c>\uE2C8</c>
    /// <br />Class: <c>fa-regular fa-video-arrow-down-left</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char videoArrowDownLeft => '\uE2C8';

    /// <summary>
    /// <br />Unicode: <c>\uE2C9</c>
    /// <br />Class: <c>fa-regular fa-video-arrow-up-right</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char videoArrowUpRight => '\uE2C9';

    /// <summary>
    /// <br />Unicode: <c>\uF4E1</c>
    /// <br />Class: <c>fa-regular fa-video-plus</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char videoPlus => '\uF4E1';

    /// <summary>
    /// <br />Unicode: <c>\uF4E2</c>
    /// <br />Class: <c>fa-regular fa-video-slash</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char videoSlash => '\uF4E2';

    /// <summary>
    /// <br />Unicode: <c>\uF6A7</c>
    /// <br />Class: <c>fa-regular fa-vihara</c>
    /// <br />Version: <c>7.2.0</c>
    /// </summary>
    public static char vihara => '\uF6A7';

    /// <summary>
    /// <br />Unicode: <c>\uF8ED</c>
    /// <br />Class: <c>fa-regular fa-violin</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char violin => '\uF8ED';

    /// <summary>
    /// <br />Unicode: <c>\uE074</c>
    /// <br />Class: <c>fa-regular fa-virus</c>
    /// <br />Version: <c>6.4.0</c>
    /// </summary>
    public static char virus => '\uE074';

    /// <summary>
    /// <br />Unicode: <c>\uE4A8</c>
    /// <br />Class: <c>fa-regular fa-virus-covid</c>
    /// <br />Version: <c>6.1.0</c>
    /// </summary>
    public static char virusCovid => '\uE4A8';

    /// <summary>
    /// <br />Unicode: <c>\uE4A9</c>
    /// <br />Class: <c>fa-regular fa-virus-covid-slash</c>
    /// <br />Version: <c>6.1.0</c>
    /// </summary>
    public static char virusCovidSlash => '\uE4A9';

    /// <summary>
    /// <br />Unicode: <c>\uE075</c>
    /// <br />Class: <c>fa-regular fa-virus-slash</c>
    /// <br />Version: <c>6.4.0</c>
    /// </summary>
    public static char virusSlash => '\uE075';

    /// <summary>
    /// <br />Unicode: <c>\uE076</c>
    /// <br />Class: <c>fa-regular fa-viruses</c>
    /// <br />Version: <c>6.4.0</c>
    /// </summary>
    public static char viruses => '\uE076';

    /// <summary>
    /// <br />Unicode: <c>\uF897</c>
    /// <br />Class: <c>fa-regular fa-voicemail</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char voicemail => '\uF897';

    /// <summary>
    /// <br />Unicode: <c>\uF770</c>
    /// <br />Class: <c>fa-regular fa-volcano</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char volcano => '\uF770';

    /// <summary>
    /// <br />Unicode: <c>\uF45F</c>
    /// <br />Class: <c>fa-regular fa-volleyball</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char volleyball => '\uF45F';

    /// <summary>
    /// <br />Unicode: <c>\uF6A8</c>
    /// <br />Class: <c>fa-regular fa-volume</c>
    /// <br />Version: <c>7.2.0</c>
    /// </summary>
    public static char volume => '\uF6A8';

    /// <summary>
    /// <br />Unicode: <c>\uF028</c>
    /// <br />Class: <c>fa-regular fa-volume-high</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char volumeHigh => '\uF028';

    /// <summary>
    /// <br />Unicode: <c>\uF027</c>
    /// <br />Class: <c>fa-regular fa-volume-low</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char volumeLow => '\uF027';

    /// <summary>
    /// <br />Unicode: <c>\uF026</c>
    /// <br />Class: <c>fa-regular fa-volume-off</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char volumeOff => '\uF026';

    /// <summary>
    /// <br />Unicode: <c>\uF2E2</c>
    /// <br />Class: <c>fa-regular fa-volume-slash</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char volumeSlash => '\uF2E2';

    /// <summary>
    /// <br />Unicode: <c>\uF6A9</c>
    /// <br />Class: <c>fa-regular fa-volume-xmark</c>
    /// <br />Version: <c>7.2.0</c>
    /// </summary>
    public static char volumeXmark => '\uF6A9';

    /// <summary>
    /// <br />Unicode: <c>\uF729</c>
    /// <br />Class: <c>fa-regular fa-vr-cardboard</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char vrCardboard => '\uF729';

    /// <summary>
    /// <br />Unicode: <c>W</c>
    /// <br />Class: <c>fa-regular fa-w</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char w => 'W';

    /// <summary>
    /// <br />Unicode: <c>\uE466</c>
    /// <br />Class: <c>fa-regular fa-waffle</c>
    /// <br />Version: <c>6.4.0</c>
    /// </summary>
    public static char waffle => '\uE466';

    /// <summary>
    /// <br />Unicode: <c>\uF8EE</c>
    /// <br />Class: <c>fa-regular fa-wagon-covered</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char wagonCovered => '\uF8EE';

    /// <summary>
    /// <br />Unicode: <c>\uF831</c>
    /// <br />Class: <c>fa-regular fa-walker</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char walker => '\uF831';

    /// <summary>
    /// <br />Unicode: <c>\uF8EF</c>
    /// <br />Class: <c>fa-regular fa-walkie-talkie</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char walkieTalkie => '\uF8EF';

    /// <summary>
    /// <br />Unicode: <c>\uF555</c>
    /// <br />Class: <c>fa-regular fa-wallet</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wallet => '\uF555';

    /// <summary>
    /// <br />Unicode: <c>\uF72A</c>
    /// <br />Class: <c>fa-regular fa-wand</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wand => '\uF72A';

    /// <summary>
    /// <br />Unicode: <c>\uF0D0</c>
    /// <br />Class: <c>fa-regular fa-wand-magic</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wandMagic => '\uF0D0';

    /// <summary>
    /// <br />Unicode: <c>\uE2CA</c>
    /// <br />Class: <c>fa-regular fa-wand-magic-sparkles</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char wandMagicSparkles => '\uE2CA';

    /// <summary>
    /// <br />Unicode: <c>\uF72B</c>
    /// <br />Class: <c>fa-regular fa-wand-sparkles</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wandSparkles => '\uF72B';

    /// <summary>
    /// <br />Unicode: <c>\uF494</c>
    /// <br />Class: <c>fa-regular fa-warehouse</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char warehouse => '\uF494';

    /// <summary>
    /// <br />Unicode: <c>\uF495</c>
    /// <br />Class: <c>fa-regular fa-warehouse-full</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char warehouseFull => '\uF495';

    /// <summary>
    /// <br />Unicode: <c>\uF898</c>
    /// <br />Class: <c>fa-regular fa-washing-machine</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char washingMachine => '\uF898';

    /// <summary>
    /// <br />Unicode: <c>\uF2E1</c>
    /// <br />Class: <c>fa-regular fa-watch</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char watch => '\uF2E1';

    /// <summary>
    /// <br />Unicode: <c>\uE2CB</c>
    /// <br />Class: <c>fa-regular fa-watch-apple</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char watchApple => '\uE2CB';

    /// <summary>
    /// <br />Unicode: <c>\uF8F0</c>
    /// <br />Class: <c>fa-regular fa-watch-calculator</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char watchCalculator => '\uF8F0';

    /// <summary>
    /// <br />Unicode: <c>\uF63E</c>
    /// <br />Class: <c>fa-regular fa-watch-fitness</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char watchFitness => '\uF63E';

    /// <summary>
    /// <br />Unicode: <c>\uE2CC</c>
    /// <br />Class: <c>fa-regular fa-watch-smart</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char watchSmart => '\uE2CC';

    /// <summary>
    /// <br />Unicode: <c>\uF773</c>
    /// <br />Class: <c>fa-regular fa-water</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char water => '\uF773';

    /// <summary>
    /// <br />Unicode: <c>\uF774</c>
    /// <br />Class: <c>fa-regular fa-water-arrow-down</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char waterArrowDown => '\uF774';

    /// <summary>
    /// <br />Unicode: <c>\uF775</c>
    /// <br />Class: <c>fa-regular fa-water-arrow-up</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char waterArrowUp => '\uF775';

    /// <summary>
    /// <br />Unicode: <c>\uF5C5</c>
    /// <br />Class: <c>fa-regular fa-water-ladder</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char waterLadder => '\uF5C5';

    /// <summary>
    /// <br />Unicode: <c>\uE337</c>
    /// <br />Class: <c>fa-regular fa-watermelon-slice</c>
    /// <br />Version: <c>6.4.0</c>
    /// </summary>
    public static char watermelonSlice => '\uE337';

    /// <summary>
    /// <br />Unicode: <c>\uE65B</c>
    /// <br />Class: <c>fa-regular fa-wave</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char wave => '\uE65B';

    /// <summary>
    /// <br />Unicode: <c>\uF5F8</c>
    /// <br />Class: <c>fa-regular fa-wave-pulse</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char wavePulse => '\uF5F8';

    /// <summary>
    /// <br />Unicode: <c>\uF899</c>
    /// <br />Class: <c>fa-regular fa-wave-sine</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char waveSine => '\uF899';

    /// <summary>
    /// <br />Unicode: <c>\uF83E</c>
    /// <br />Class: <c>fa-regular fa-wave-square</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char waveSquare => '\uF83E';

    /// <summary>
    /// <br />Unicode: <c>\uF89A</c>
    /// <br />Class: <c>fa-regular fa-wave-triangle</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char waveTriangle => '\uF89A';

    /// <summary>
    /// <br />Unicode: <c>\uF8F1</c>
    /// <br />Class: <c>fa-regular fa-waveform</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char waveform => '\uF8F1';

    /// <summary>
    /// <br />Unicode: <c>\uF8F2</c>
    /// <br />Class: <c>fa-regular fa-waveform-lines</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char waveformLines => '\uF8F2';

    /// <summary>
    /// <br />Unicode: <c>\uE65D</c>
    /// <br />Class: <c>fa-regular fa-waves-sine</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char wavesSine => '\uE65D';

    /// <summary>
    /// <br />Unicode: <c>\uE5D5</c>
    /// <br />Class: <c>fa-regular fa-webhook</c>
    /// <br />Version: <c>6.4.0</c>
    /// </summary>
    public static char webhook => '\uE5D5';

    /// <summary>
    /// <br />Unicode: <c>\uF5CD</c>
    /// <br />Class: <c>fa-regular fa-weight-hanging</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char weightHanging => '\uF5CD';

    /// <summary>
    /// <br />Unicode: <c>\uF496</c>
    /// <br />Class: <c>fa-regular fa-weight-scale</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char weightScale => '\uF496';

    /// <summary>
    /// <br />Unicode: <c>\uF72C</c>
    /// <br />Class: <c>fa-regular fa-whale</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char whale => '\uF72C';

    /// <summary>
    /// <br />Unicode: <c>\uF72D</c>
    /// <br />Class: <c>fa-regular fa-wheat</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wheat => '\uF72D';

    /// <summary>
    /// <br />Unicode: <c>\uE2CD</c>
    /// <br />Class: <c>fa-regular fa-wheat-awn</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char wheatAwn => '\uE2CD';

    /// <summary>
    /// <br />Unicode: <c>\uE598</c>
    /// <br />Class: <c>fa-regular fa-wheat-awn-circle-exclamation</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char wheatAwnCircleExclamation => '\uE598';

    /// <summary>
    /// <br />Unicode: <c>\uE338</c>
    /// <br />Class: <c>fa-regular fa-wheat-awn-slash</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char wheatAwnSlash => '\uE338';

    /// <summary>
    /// <br />Unicode: <c>\uE339</c>
    /// <br />Class: <c>fa-regular fa-wheat-slash</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char wheatSlash => '\uE339';

    /// <summary>
    /// <br />Unicode: <c>\uF193</c>
    /// <br />Class: <c>fa-regular fa-wheelchair</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wheelchair => '\uF193';

    /// <summary>
    /// <br />Unicode: <c>\uE2CE</c>
    /// <br />Class: <c>fa-regular fa-wheelchair-move</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char wheelchairMove => '\uE2CE';

    /// <summary>
    /// <br />Unicode: <c>\uF7A0</c>
    /// <br />Class: <c>fa-regular fa-whiskey-glass</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char whiskeyGlass => '\uF7A0';

    /// <summary>
    /// <br />Unicode: <c>\uF7A1</c>
    /// <br />Class: <c>fa-regular fa-whiskey-glass-ice</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char whiskeyGlassIce => '\uF7A1';

    /// <summary>
    /// <br />Unicode: <c>\uF460</c>
    /// <br />Class: <c>fa-regular fa-whistle</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char whistle => '\uF460';

    /// <summary>
    /// <br />Unicode: <c>\uF1EB</c>
    /// <br />Class: <c>fa-regular fa-wifi</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wifi => '\uF1EB';

    /// <summary>
    /// <br />Unicode: <c>\uE2CF</c>
    /// <br />Class: <c>fa-regular fa-wifi-exclamation</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char wifiExclamation => '\uE2CF';

    /// <summary>
    /// <br />Unicode: <c>\uF6AB</c>
    /// <br />Class: <c>fa-regular fa-wifi-fair</c>
    /// <br />Version: <c>7.2.0</c>
    /// </summary>
    public static char wifiFair => '\uF6AB';

    /// <summary>
    /// <br />Unicode: <c>\uF6AC</c>
    /// <br />Class: <c>fa-regular fa-wifi-slash</c>
    /// <br />Version: <c>7.2.0</c>
    /// </summary>
    public static char wifiSlash => '\uF6AC';

    /// <summary>
    /// <br />Unicode: <c>\uF6AA</c>
    /// <br />Class: <c>fa-regular fa-wifi-weak</c>
    /// <br />Version: <c>7.2.0</c>
    /// </summary>
    public static char wifiWeak => '\uF6AA';

    /// <summary>
    /// <br />Unicode: <c>\uF72E</c>
    /// <br />Class: <c>fa-regular fa-wind</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wind => '\uF72E';

    /// <summary>
    /// <br />Unicode: <c>\uF89B</c>
    /// <br />Class: <c>fa-regular fa-wind-turbine</c>
    /// <br />Version: <c>7.1.0</c>
    /// </summary>
    public static char windTurbine => '\uF89B';

    /// <summary>
    /// <br />Unicode: <c>\uF776</c>
    /// <br />Class: <c>fa-regular fa-wind-warning</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char windWarning => '\uF776';

    /// <summary>
    /// <br />Unicode: <c>\uF40E</c>
    /// <br />Class: <c>fa-regular fa-window</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char window => '\uF40E';

    /// <summary>
    /// <br />Unicode: <c>\uF40F</c>
    /// <br />Class: <c>fa-regular fa-window-flip</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char windowFlip => '\uF40F';

    /// <summary>
    /// <br />Unicode: <c>\uE04F</c>
    /// <br />Class: <c>fa-regular fa-window-frame</c>
    /// <br />Version: <c>6.1.0</c>
    /// </summary>
    public static char windowFrame => '\uE04F';

    /// <summary>
    /// <br />Unicode: <c>\uE050</c>
    /// <br />Class: <c>fa-regular fa-window-frame-open</c>
    /// <br />Version: <c>6.1.0</c>
    /// </summary>
    public static char windowFrameOpen => '\uE050';

    /// <summary>
    /// <br />Unicode: <c>\uF2D0</c>
    /// <br />Class: <c>fa-regular fa-window-maximize</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char windowMaximize => '\uF2D0';

    /// <summary>
    /// <br />Unicode: <c>\uF2D1</c>
    /// <br />Class: <c>fa-regular fa-window-minimize</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char windowMinimize => '\uF2D1';

    /// <summary>
    /// <br />Unicode: <c>\uF2D2</c>
    /// <br />Class: <c>fa-regular fa-window-restore</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char windowRestore => '\uF2D2';

    /// <summary>
    /// <br />Unicode: <c>\uF777</c>
    /// <br />Class: <c>fa-regular fa-windsock</c>
    /// <br />Version: <c>7.0.1</c>
    /// </summary>
    public static char windsock => '\uF777';

    /// <summary>
    /// <br />Unicode: <c>\uF72F</c>
    /// <br />Class: <c>fa-regular fa-wine-bottle</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wineBottle => '\uF72F';

    /// <summary>
    /// <br />Unicode: <c>\uF4E3</c>
    /// <br />Class: <c>fa-regular fa-wine-glass</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wineGlass => '\uF4E3';

    /// <summary>
    /// <br />Unicode: <c>\uF4BB</c>
    /// <br />Class: <c>fa-regular fa-wine-glass-crack</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wineGlassCrack => '\uF4BB';

    /// <summary>
    /// <br />Unicode: <c>\uF5CE</c>
    /// <br />Class: <c>fa-regular fa-wine-glass-empty</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char wineGlassEmpty => '\uF5CE';

    /// <summary>
    /// <br />Unicode: <c>\uF159</c>
    /// <br />Class: <c>fa-regular fa-won-sign</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wonSign => '\uF159';

    /// <summary>
    /// <br />Unicode: <c>\uE599</c>
    /// <br />Class: <c>fa-regular fa-worm</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char worm => '\uE599';

    /// <summary>
    /// <br />Unicode: <c>\uF7E2</c>
    /// <br />Class: <c>fa-regular fa-wreath</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wreath => '\uF7E2';

    /// <summary>
    /// <br />Unicode: <c>\uE5D2</c>
    /// <br />Class: <c>fa-regular fa-wreath-laurel</c>
    /// <br />Version: <c>6.4.0</c>
    /// </summary>
    public static char wreathLaurel => '\uE5D2';

    /// <summary>
    /// <br />Unicode: <c>\uF0AD</c>
    /// <br />Class: <c>fa-regular fa-wrench</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char wrench => '\uF0AD';

    /// <summary>
    /// <br />Unicode: <c>\uE2D1</c>
    /// <br />Class: <c>fa-regular fa-wrench-simple</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char wrenchSimple => '\uE2D1';

    /// <summary>
    /// <br />Unicode: <c>X</c>
    /// <br />Class: <c>fa-regular fa-x</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char x => 'X';

    /// <summary>
    /// <br />Unicode: <c>\uF497</c>
    /// <br />Class: <c>fa-regular fa-x-ray</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char xRay => '\uF497';

    /// <summary>
    /// <br />Unicode: <c>\uF00D</c>
    /// <br />Class: <c>fa-regular fa-xmark</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char xmark => '\uF00D';

    /// <summary>
    /// <br />Unicode: <c>\uE59B</c>
    /// <br />Class: <c>fa-regular fa-xmark-large</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char xmarkLarge => '\uE59B';

    /// <summary>
    /// <br />Unicode: <c>\uF771</c>
    /// <br />Class: <c>fa-regular fa-xmark-to-slot</c>
    /// <br />Version: <c>7.0.0</c>
    /// </summary>
    public static char xmarkToSlot => '\uF771';

    /// <summary>
    /// <br />Unicode: <c>\uE59A</c>
    /// <br />Class: <c>fa-regular fa-xmarks-lines</c>
    /// <br />Version: <c>6.2.0</c>
    /// </summary>
    public static char xmarksLines => '\uE59A';

    /// <summary>
    /// <br />Unicode: <c>Y</c>
    /// <br />Class: <c>fa-regular fa-y</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char y => 'Y';

    /// <summary>
    /// <br />Unicode: <c>\uF157</c>
    /// <br />Class: <c>fa-regular fa-yen-sign</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char yenSign => '\uF157';

    /// <summary>
    /// <br />Unicode: <c>\uF6AD</c>
    /// <br />Class: <c>fa-regular fa-yin-yang</c>
    /// <br />Version: <c>7.2.0</c>
    /// </summary>
    public static char yinYang => '\uF6AD';

    /// <summary>
    /// <br />Unicode: <c>Z</c>
    /// <br />Class: <c>fa-regular fa-z</c>
    /// <br />Version: <c>6.0.0</c>
    /// </summary>
    public static char z => 'Z';
}

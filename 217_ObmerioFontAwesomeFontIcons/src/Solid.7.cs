namespace Obmerio.FontAwesome.FontIcons;

/// <summary>
/// Icon names in the Solid family.
/// </summary>
public static partial class Solid
{
	/// <summary>
	/// Users Medical icon
	/// </summary>
	public static char usersMedical { get; } = '\uF830';

	/// <summary>
	/// Users Rays icon
	/// </summary>
	public static char usersRays { get; } = '\uE593';

	/// <summary>
	/// Users rectangle icon
	/// </summary>
	public static char usersRectangle { get; } = '\uE594';

	/// <summary>
	/// Users Slash icon
	/// </summary>
	public static char usersSlash { get; } = '\uE073';

	/// <summary>
	/// Users Viewfinder icon
	/// </summary>
	public static char usersViewfinder { get; } = '\uE595';

	/// <summary>
	/// Utensils icon
	/// </summary>
	public static char utensils { get; } = '\uF2E7';

	/// <summary>
	/// Utensils Slash icon
	/// </summary>
	public static char utensilsSlash { get; } = '\uE464';

	/// <summary>
	/// Utility Pole icon
	/// </summary>
	public static char utilityPole { get; } = '\uE2C3';

	/// <summary>
	/// Utility Pole Double icon
	/// </summary>
	public static char utilityPoleDouble { get; } = '\uE2C4';

	/// <summary>
	/// V icon
	/// </summary>
	public static char v { get; } = 'V';

	/// <summary>
	/// Vacuum icon
	/// </summary>
	public static char vacuum { get; } = '\uE04D';

	/// <summary>
	/// Vacuum Robot icon
	/// </summary>
	public static char vacuumRobot { get; } = '\uE04E';

	/// <summary>
	/// Value Absolute icon
	/// </summary>
	public static char valueAbsolute { get; } = '\uF6A6';

	/// <summary>
	/// Van Shuttle icon
	/// </summary>
	public static char vanShuttle { get; } = '\uF5B6';

	/// <summary>
	/// Vault icon
	/// </summary>
	public static char vault { get; } = '\uE2C5';

	/// <summary>
	/// Vector Circle icon
	/// </summary>
	public static char vectorCircle { get; } = '\uE2C6';

	/// <summary>
	/// Vector Polygon icon
	/// </summary>
	public static char vectorPolygon { get; } = '\uE2C7';

	/// <summary>
	/// Vector Square icon
	/// </summary>
	public static char vectorSquare { get; } = '\uF5CB';

	/// <summary>
	/// Vent Damper icon
	/// </summary>
	public static char ventDamper { get; } = '\uE465';

	/// <summary>
	/// Venus icon
	/// </summary>
	public static char venus { get; } = '\uF221';

	/// <summary>
	/// Venus Double icon
	/// </summary>
	public static char venusDouble { get; } = '\uF226';

	/// <summary>
	/// Venus Mars icon
	/// </summary>
	public static char venusMars { get; } = '\uF228';

	/// <summary>
	/// Vest icon
	/// </summary>
	public static char vest { get; } = '\uE085';

	/// <summary>
	/// Vest Patches icon
	/// </summary>
	public static char vestPatches { get; } = '\uE086';

	/// <summary>
	/// Vial icon
	/// </summary>
	public static char vial { get; } = '\uF492';

	/// <summary>
	/// Vial Circle Check icon
	/// </summary>
	public static char vialCircleCheck { get; } = '\uE596';

	/// <summary>
	/// Vial Virus icon
	/// </summary>
	public static char vialVirus { get; } = '\uE597';

	/// <summary>
	/// Vials icon
	/// </summary>
	public static char vials { get; } = '\uF493';

	/// <summary>
	/// Video icon
	/// </summary>
	public static char video { get; } = '\uF03D';

	/// <summary>
	/// Video Arrow Down Left icon
	/// </summary>
	public static char videoArrowDownLeft { get; } = '\uE2C8';

	/// <summary>
	/// Video Arrow Up Right icon
	/// </summary>
	public static char videoArrowUpRight { get; } = '\uE2C9';

	/// <summary>
	/// Video Plus icon
	/// </summary>
	public static char videoPlus { get; } = '\uF4E1';

	/// <summary>
	/// Video Slash icon
	/// </summary>
	public static char videoSlash { get; } = '\uF4E2';

	/// <summary>
	/// Vihara icon
	/// </summary>
	public static char vihara { get; } = '\uF6A7';

	/// <summary>
	/// Violin icon
	/// </summary>
	public static char violin { get; } = '\uF8ED';

	/// <summary>
	/// Virus icon
	/// </summary>
	public static char virus { get; } = '\uE074';

	/// <summary>
	/// Virus Covid icon
	/// </summary>
	public static char virusCovid { get; } = '\uE4A8';

	/// <summary>
	/// Virus Covid Slash icon
	/// </summary>
	public static char virusCovidSlash { get; } = '\uE4A9';

	/// <summary>
	/// Virus Slash icon
	/// </summary>
	public static char virusSlash { get; } = '\uE075';

	/// <summary>
	/// Viruses icon
	/// </summary>
	public static char viruses { get; } = '\uE076';

	/// <summary>
	/// Voicemail icon
	/// </summary>
	public static char voicemail { get; } = '\uF897';

	/// <summary>
	/// Volcano icon
	/// </summary>
	public static char volcano { get; } = '\uF770';

	/// <summary>
	/// Volleyball icon
	/// </summary>
	public static char volleyball { get; } = '\uF45F';

	/// <summary>
	/// Volume icon
	/// </summary>
	public static char volume { get; } = '\uF6A8';

	/// <summary>
	/// Volume High icon
	/// </summary>
	public static char volumeHigh { get; } = '\uF028';

	/// <summary>
	/// Volume Low icon
	/// </summary>
	public static char volumeLow { get; } = '\uF027';

	/// <summary>
	/// Volume Off icon
	/// </summary>
	public static char volumeOff { get; } = '\uF026';

	/// <summary>
	/// Volume Slash icon
	/// </summary>
	public static char volumeSlash { get; } = '\uF2E2';

	/// <summary>
	/// Volume Xmark icon
	/// </summary>
	public static char volumeXmark { get; } = '\uF6A9';

	/// <summary>
	/// Vr Cardboard icon
	/// </summary>
	public static char vrCardboard { get; } = '\uF729';

	/// <summary>
	/// W icon
	/// </summary>
	public static char w { get; } = 'W';

	/// <summary>
	/// Waffle icon
	/// </summary>
	public static char waffle { get; } = '\uE466';

	/// <summary>
	/// Wagon Covered icon
	/// </summary>
	public static char wagonCovered { get; } = '\uF8EE';

	/// <summary>
	/// Walker icon
	/// </summary>
	public static char walker { get; } = '\uF831';

	/// <summary>
	/// Walkie Talkie icon
	/// </summary>
	public static char walkieTalkie { get; } = '\uF8EF';

	/// <summary>
	/// Wallet icon
	/// </summary>
	public static char wallet { get; } = '\uF555';

	/// <summary>
	/// Wand icon
	/// </summary>
	public static char wand { get; } = '\uF72A';

	/// <summary>
	/// Wand Magic icon
	/// </summary>
	public static char wandMagic { get; } = '\uF0D0';

	/// <summary>
	/// Wand Magic Sparkles icon
	/// </summary>
	public static char wandMagicSparkles { get; } = '\uE2CA';

	/// <summary>
	/// Wand Sparkles icon
	/// </summary>
	public static char wandSparkles { get; } = '\uF72B';

	/// <summary>
	/// Warehouse icon
	/// </summary>
	public static char warehouse { get; } = '\uF494';

	/// <summary>
	/// Warehouse Full icon
	/// </summary>
	public static char warehouseFull { get; } = '\uF495';

	/// <summary>
	/// Washing Machine icon
	/// </summary>
	public static char washingMachine { get; } = '\uF898';

	/// <summary>
	/// Watch icon
	/// </summary>
	public static char watch { get; } = '\uF2E1';

	/// <summary>
	/// Watch Apple icon
	/// </summary>
	public static char watchApple { get; } = '\uE2CB';

	/// <summary>
	/// Watch Calculator icon
	/// </summary>
	public static char watchCalculator { get; } = '\uF8F0';

	/// <summary>
	/// Watch Fitness icon
	/// </summary>
	public static char watchFitness { get; } = '\uF63E';

	/// <summary>
	/// Watch Smart icon
	/// </summary>
	public static char watchSmart { get; } = '\uE2CC';

	/// <summary>
	/// Water icon
	/// </summary>
	public static char water { get; } = '\uF773';

	/// <summary>
	/// Water Arrow Down icon
	/// </summary>
	public static char waterArrowDown { get; } = '\uF774';

	/// <summary>
	/// Water Arrow Up icon
	/// </summary>
	public static char waterArrowUp { get; } = '\uF775';

	/// <summary>
	/// Water Ladder icon
	/// </summary>
	public static char waterLadder { get; } = '\uF5C5';

	/// <summary>
	/// Watermelon Slice icon
	/// </summary>
	public static char watermelonSlice { get; } = '\uE337';

	/// <summary>
	/// Wave icon
	/// </summary>
	public static char wave { get; } = '\uE65B';

	/// <summary>
	/// Wave Pulse icon
	/// </summary>
	public static char wavePulse { get; } = '\uF5F8';

	/// <summary>
	/// Wave Sine icon
	/// </summary>
	public static char waveSine { get; } = '\uF899';

	/// <summary>
	/// Wave Square icon
	/// </summary>
	public static char waveSquare { get; } = '\uF83E';

	/// <summary>
	/// Wave Triangle icon
	/// </summary>
	public static char waveTriangle { get; } = '\uF89A';

	/// <summary>
	/// Waveform icon
	/// </summary>
	public static char waveform { get; } = '\uF8F1';

	/// <summary>
	/// Waveform Lines icon
	/// </summary>
	public static char waveformLines { get; } = '\uF8F2';

	/// <summary>
	/// Waves Sine icon
	/// </summary>
	public static char wavesSine { get; } = '\uE65D';

	/// <summary>
	/// Webhook icon
	/// </summary>
	public static char webhook { get; } = '\uE5D5';

	/// <summary>
	/// Weight Hanging icon
	/// </summary>
	public static char weightHanging { get; } = '\uF5CD';

	/// <summary>
	/// Weight Scale icon
	/// </summary>
	public static char weightScale { get; } = '\uF496';

	/// <summary>
	/// Whale icon
	/// </summary>
	public static char whale { get; } = '\uF72C';

	/// <summary>
	/// Wheat icon
	/// </summary>
	public static char wheat { get; } = '\uF72D';

	/// <summary>
	/// Wheat Awn icon
	/// </summary>
	public static char wheatAwn { get; } = '\uE2CD';

	/// <summary>
	/// Wheat Awn Circle Exclamation icon
	/// </summary>
	public static char wheatAwnCircleExclamation { get; } = '\uE598';

	/// <summary>
	/// Wheat Awn Slash icon
	/// </summary>
	public static char wheatAwnSlash { get; } = '\uE338';

	/// <summary>
	/// Wheat Slash icon
	/// </summary>
	public static char wheatSlash { get; } = '\uE339';

	/// <summary>
	/// Wheelchair icon
	/// </summary>
	public static char wheelchair { get; } = '\uF193';

	/// <summary>
	/// Wheelchair Move icon
	/// </summary>
	public static char wheelchairMove { get; } = '\uE2CE';

	/// <summary>
	/// Whiskey Glass icon
	/// </summary>
	public static char whiskeyGlass { get; } = '\uF7A0';

	/// <summary>
	/// Whiskey Glass Ice icon
	/// </summary>
	public static char whiskeyGlassIce { get; } = '\uF7A1';

	/// <summary>
	/// Whistle icon
	/// </summary>
	public static char whistle { get; } = '\uF460';

	/// <summary>
	/// Wifi icon
	/// </summary>
	public static char wifi { get; } = '\uF1EB';

	/// <summary>
	/// Wifi Exclamation icon
	/// </summary>
	public static char wifiExclamation { get; } = '\uE2CF';

	/// <summary>
	/// Wifi Fair icon
	/// </summary>
	public static char wifiFair { get; } = '\uF6AB';

	/// <summary>
	/// Wifi Slash icon
	/// </summary>
	public static char wifiSlash { get; } = '\uF6AC';

	/// <summary>
	/// Wifi Weak icon
	/// </summary>
	public static char wifiWeak { get; } = '\uF6AA';

	/// <summary>
	/// Wind icon
	/// </summary>
	public static char wind { get; } = '\uF72E';

	/// <summary>
	/// Wind Turbine icon
	/// </summary>
	public static char windTurbine { get; } = '\uF89B';

	/// <summary>
	/// Wind Warning icon
	/// </summary>
	public static char windWarning { get; } = '\uF776';

	/// <summary>
	/// Window icon
	/// </summary>
	public static char window { get; } = '\uF40E';

	/// <summary>
	/// Window Flip icon
	/// </summary>
	public static char windowFlip { get; } = '\uF40F';

	/// <summary>
	/// Window Frame icon
	/// </summary>
	public static char windowFrame { get; } = '\uE04F';

	/// <summary>
	/// Window Frame Open icon
	/// </summary>
	public static char windowFrameOpen { get; } = '\uE050';

	/// <summary>
	/// Window Maximize icon
	/// </summary>
	public static char windowMaximize { get; } = '\uF2D0';

	/// <summary>
	/// Window Minimize icon
	/// </summary>
	public static char windowMinimize { get; } = '\uF2D1';

	/// <summary>
	/// Window Restore icon
	/// </summary>
	public static char windowRestore { get; } = '\uF2D2';

	/// <summary>
	/// Windsock icon
	/// </summary>
	public static char windsock { get; } = '\uF777';

	/// <summary>
	/// Wine Bottle icon
	/// </summary>
	public static char wineBottle { get; } = '\uF72F';

	/// <summary>
	/// Wine Glass icon
	/// </summary>
	public static char wineGlass { get; } = '\uF4E3';

	/// <summary>
	/// Wine Glass Crack icon
	/// </summary>
	public static char wineGlassCrack { get; } = '\uF4BB';

	/// <summary>
	/// Wine Glass Empty icon
	/// </summary>
	public static char wineGlassEmpty { get; } = '\uF5CE';

	/// <summary>
	/// Won Sign icon
	/// </summary>
	public static char wonSign { get; } = '\uF159';

	/// <summary>
	/// Worm icon
	/// </summary>
	public static char worm { get; } = '\uE599';

	/// <summary>
	/// Wreath icon
	/// </summary>
	public static char wreath { get; } = '\uF7E2';

	/// <summary>
	/// Wreath Laurel icon
	/// </summary>
	public static char wreathLaurel { get; } = '\uE5D2';

	/// <summary>
	/// Wrench icon
	/// </summary>
	public static char wrench { get; } = '\uF0AD';

	/// <summary>
	/// Wrench Simple icon
	/// </summary>
	public static char wrenchSimple { get; } = '\uE2D1';

	/// <summary>
	/// X icon
	/// </summary>
	public static char x { get; } = 'X';

	/// <summary>
	/// X Ray icon
	/// </summary>
	public static char xRay { get; } = '\uF497';

	/// <summary>
	/// Xmark icon
	/// </summary>
	public static char xmark { get; } = '\uF00D';

	/// <summary>
	/// Xmark Large icon
	/// </summary>
	public static char xmarkLarge { get; } = '\uE59B';

	/// <summary>
	/// Xmark To Slot icon
	/// </summary>
	public static char xmarkToSlot { get; } = '\uF771';

	/// <summary>
	/// Xmarks Lines icon
	/// </summary>
	public static char xmarksLines { get; } = '\uE59A';

	/// <summary>
	/// Y icon
	/// </summary>
	public static char y { get; } = 'Y';

	/// <summary>
	/// Yen Sign icon
	/// </summary>
	public static char yenSign { get; } = '\uF157';

	/// <summary>
	/// Yin Yang icon
	/// </summary>
	public static char yinYang { get; } = '\uF6AD';

	/// <summary>
	/// Z icon
	/// </summary>
	public static char z { get; } = 'Z';
}

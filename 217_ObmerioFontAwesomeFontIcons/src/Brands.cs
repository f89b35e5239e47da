/*
 * Exposes brand icon glyphs as named static char properties, each returning one fixed Unicode code
 * point, with no other state or logic. A caller reads a property such as Brands.github and puts
 * the returned character into text. The icon appears only where that text is drawn with a font
 * that maps these code points to glyphs. Every value lies in the Private Use Area, U+E000 to
 * U+F8FF, so each fits in a single UTF-16 char with no surrogate pair, and standard Unicode gives
 * it no meaning of its own. No member depends on another, so properties can be read in any order.
 */
namespace Obmerio.FontAwesome.FontIcons;

/// <summary>
/// A static class cannot be instantiated, so every member is reached through the type name. Each
/// member is an expression-bodied property, a getter that runs on every access, not a const. It
/// therefore cannot appear where C# needs a constant expression, such as a switch case label, an
/// attribute argument or an optional parameter default; copy the literal if one is needed there.
/// Reading a property twice gives equal chars, and because char is a value type the caller holds
/// its own copy.
/// </summary>
public static class Brands {
	/// <summary>
	/// C# identifiers cannot begin with a digit, so a name whose natural form starts with a number
	/// carries a leading underscore. _42Group and _500px are the two such entries here, and any new
	/// name of that kind needs the same prefix.
	/// </summary>
	public static char _42Group => '\ue080';
	/// <summary>
	/// Worked example: casting this value to int gives 0xF26E, which is 15·4096 + 2·256 + 6·16 + 14
	/// = 61440 + 512 + 96 + 14 = 62062. Calling ToString() on the char gives a one-character string
	/// holding that code point.
	/// </summary>
	public static char _500px => '\uf26e';
	public static char accessibleIcon => '\uf368';
	public static char accusoft => '\uf369';
	public static char adn => '\uf170';
	public static char adversal => '\uf36a';
	public static char affiliatetheme => '\uf36b';
	public static char airbnb => '\uf834';
	public static char algolia => '\uf36c';
	public static char alipay => '\uf642';
	public static char amazon => '\uf270';
	public static char amazonPay => '\uf42c';
	public static char amilia => '\uf36d';
	public static char android => '\uf17b';
	public static char angellist => '\uf209';
	public static char angrycreative => '\uf36e';
	public static char angular => '\uf420';
	public static char appStore => '\uf36f';
	public static char appStoreIos => '\uf370';
	public static char apper => '\uf371';
	public static char apple => '\uf179';
	public static char applePay => '\uf415';
	public static char artstation => '\uf77a';
	public static char asymmetrik => '\uf372';
	public static char atlassian => '\uf77b';
	public static char audible => '\uf373';
	public static char autoprefixer => '\uf41c';
	public static char avianex => '\uf374';
	public static char aviato => '\uf421';
	public static char aws => '\uf375';
	public static char bandcamp => '\uf2d5';
	public static char battleNet => '\uf835';
	public static char behance => '\uf1b4';
	public static char bilibili => '\ue3d9';
	public static char bimobject => '\uf378';
	public static char bitbucket => '\uf171';
	public static char bitcoin => '\uf379';
	public static char bity => '\uf37a';
	public static char blackTie => '\uf27e';
	public static char blackberry => '\uf37b';
	public static char blogger => '\uf37c';
	public static char bloggerB => '\uf37d';
	public static char bluetooth => '\uf293';
	public static char bluetoothB => '\uf294';
	public static char bootstrap => '\uf836';
	public static char bots => '\ue340';
	public static char brave => '\ue63c';
	public static char braveReverse => '\ue63d';
	public static char btc => '\uf15a';
	public static char buffer => '\uf837';
	public static char buromobelexperte => '\uf37f';
	public static char buyNLarge => '\uf8a6';
	public static char buysellads => '\uf20d';
	public static char canadianMapleLeaf => '\uf785';
	/// <summary>
	/// The cc-prefixed entries from here through ccVisa share a prefix, which places them next to
	/// each other in this listing. Each still holds its own code point, unrelated in value to the
	/// unprefixed name it resembles.
	/// </summary>
	public static char ccAmazonPay => '\uf42d';
	public static char ccAmex => '\uf1f3';
	public static char ccApplePay => '\uf416';
	public static char ccDinersClub => '\uf24c';
	public static char ccDiscover => '\uf1f2';
	public static char ccJcb => '\uf24b';
	public static char ccMastercard => '\uf1f1';
	public static char ccPaypal => '\uf1f4';
	public static char ccStripe => '\uf1f5';
	public static char ccVisa => '\uf1f0';
	public static char centercode => '\uf380';
	public static char centos => '\uf789';
	public static char chrome => '\uf268';
	public static char chromecast => '\uf838';
	public static char cloudflare => '\ue07d';
	public static char cloudscale => '\uf383';
	public static char cloudsmith => '\uf384';
	public static char cloudversify => '\uf385';
	public static char cmplid => '\ue360';
	public static char codepen => '\uf1cb';
	public static char codiepie => '\uf284';
	public static char confluence => '\uf78d';
	public static char connectdevelop => '\uf20e';
	public static char contao => '\uf26d';
	public static char cottonBureau => '\uf89e';
	public static char cpanel => '\uf388';
	public static char creativeCommons => '\uf25e';
	public static char creativeCommonsBy => '\uf4e7';
	public static char creativeCommonsNc => '\uf4e8';
	public static char creativeCommonsNcEu => '\uf4e9';
	public static char creativeCommonsNcJp => '\uf4ea';
	public static char creativeCommonsNd => '\uf4eb';
	public static char creativeCommonsPd => '\uf4ec';
	public static char creativeCommonsPdAlt => '\uf4ed';
	public static char creativeCommonsRemix => '\uf4ee';
	public static char creativeCommonsSa => '\uf4ef';
	public static char creativeCommonsSampling => '\uf4f0';
	public static char creativeCommonsSamplingPlus => '\uf4f1';
	public static char creativeCommonsShare => '\uf4f2';
	public static char creativeCommonsZero => '\uf4f3';
	public static char criticalRole => '\uf6c9';
	public static char css3 => '\uf13c';
	public static char css3Alt => '\uf38b';
	public static char cuttlefish => '\uf38c';
	public static char dAndD => '\uf38d';
	public static char dAndDBeyond => '\uf6ca';
	public static char dailymotion => '\ue052';
	public static char dashcube => '\uf210';
	public static char debian => '\ue60b';
	public static char deezer => '\ue077';
	public static char delicious => '\uf1a5';
	public static char deploydog => '\uf38e';
	public static char deskpro => '\uf38f';
	public static char dev => '\uf6cc';
	public static char deviantart => '\uf1bd';
	public static char dhl => '\uf790';
	public static char diaspora => '\uf791';
	public static char digg => '\uf1a6';
	public static char digitalOcean => '\uf391';
	public static char discord => '\uf392';
	public static char discourse => '\uf393';
	public static char dochub => '\uf394';
	public static char docker => '\uf395';
	public static char draft2digital => '\uf396';
	public static char dribbble => '\uf17d';
	public static char dropbox => '\uf16b';
	public static char drupal => '\uf1a9';
	public static char dyalog => '\uf399';
	public static char earlybirds => '\uf39a';
	public static char ebay => '\uf4f4';
	public static char edge => '\uf282';
	public static char edgeLegacy => '\ue078';
	public static char elementor => '\uf430';
	public static char ello => '\uf5f1';
	public static char ember => '\uf423';
	public static char empire => '\uf1d1';
	public static char envira => '\uf299';
	public static char erlang => '\uf39d';
	public static char ethereum => '\uf42e';
	public static char etsy => '\uf2d7';
	public static char evernote => '\uf839';
	public static char expeditedssl => '\uf23e';
	public static char facebook => '\uf09a';
	public static char facebookF => '\uf39e';
	public static char facebookMessenger => '\uf39f';
	public static char fantasyFlightGames => '\uf6dc';
	public static char fedex => '\uf797';
	public static char fedora => '\uf798';
	public static char figma => '\uf799';
	public static char firefox => '\uf269';
	public static char firefoxBrowser => '\ue007';
	public static char firstOrder => '\uf2b0';
	public static char firstOrderAlt => '\uf50a';
	public static char firstdraft => '\uf3a1';
	public static char flickr => '\uf16e';
	public static char flipboard => '\uf44d';
	public static char fly => '\uf417';
	public static char fontAwesome => '\uf2b4';
	public static char fonticons => '\uf280';
	public static char fonticonsFi => '\uf3a2';
	public static char fortAwesome => '\uf286';
	public static char fortAwesomeAlt => '\uf3a3';
	public static char forumbee => '\uf211';
	public static char foursquare => '\uf180';
	public static char freeCodeCamp => '\uf2c5';
	public static char freebsd => '\uf3a4';
	public static char fulcrum => '\uf50b';
	public static char galacticRepublic => '\uf50c';
	public static char galacticSenate => '\uf50d';
	public static char getPocket => '\uf265';
	public static char gg => '\uf260';
	public static char ggCircle => '\uf261';
	public static char git => '\uf1d3';
	public static char gitAlt => '\uf841';
	public static char github => '\uf09b';
	public static char githubAlt => '\uf113';
	public static char gitkraken => '\uf3a6';
	public static char gitlab => '\uf296';
	public static char gitter => '\uf426';
	public static char glide => '\uf2a5';
	public static char glideG => '\uf2a6';
	public static char gofore => '\uf3a7';
	public static char golang => '\ue40f';
	public static char goodreads => '\uf3a8';
	public static char goodreadsG => '\uf3a9';
	public static char google => '\uf1a0';
	public static char googleDrive => '\uf3aa';
	public static char googlePay => '\ue079';
	public static char googlePlay => '\uf3ab';
	public static char googlePlus => '\uf2b3';
	public static char googlePlusG => '\uf0d5';
	public static char googleScholar => '\ue63b';
	public static char googleWallet => '\uf1ee';
	public static char gratipay => '\uf184';
	public static char grav => '\uf2d6';
	public static char gripfire => '\uf3ac';
	public static char grunt => '\uf3ad';
	public static char guilded => '\ue07e';
	public static char gulp => '\uf3ae';
	public static char hackerNews => '\uf1d4';
	public static char hackerrank => '\uf5f7';
	public static char hashnode => '\ue499';
	public static char hips => '\uf452';
	public static char hireAHelper => '\uf3b0';
	public static char hive => '\ue07f';
	public static char hooli => '\uf427';
	public static char hornbill => '\uf592';
	public static char hotjar => '\uf3b1';
	public static char houzz => '\uf27c';
	public static char html5 => '\uf13b';
	public static char hubspot => '\uf3b2';
	public static char ideal => '\ue013';
	public static char imdb => '\uf2d8';
	public static char instagram => '\uf16d';
	public static char instalod => '\ue081';
	public static char intercom => '\uf7af';
	public static char internetExplorer => '\uf26b';
	public static char invision => '\uf7b0';
	public static char ioxhost => '\uf208';
	public static char itchIo => '\uf83a';
	public static char itunes => '\uf3b4';
	public static char itunesNote => '\uf3b5';
	public static char java => '\uf4e4';
	public static char jediOrder => '\uf50e';
	public static char jenkins => '\uf3b6';
	public static char jira => '\uf7b1';
	public static char joget => '\uf3b7';
	public static char joomla => '\uf1aa';
	public static char js => '\uf3b8';
	public static char jsfiddle => '\uf1cc';
	public static char kaggle => '\uf5fa';
	public static char keybase => '\uf4f5';
	public static char keycdn => '\uf3ba';
	public static char kickstarter => '\uf3bb';
	public static char kickstarterK => '\uf3bc';
	public static char korvue => '\uf42f';
	public static char laravel => '\uf3bd';
	public static char lastfm => '\uf202';
	public static char leanpub => '\uf212';
	public static char less => '\uf41d';
	public static char letterboxd => '\ue62d';
	public static char line => '\uf3c0';
	public static char linkedin => '\uf08c';
	public static char linkedinIn => '\uf0e1';
	public static char linode => '\uf2b8';
	public static char linux => '\uf17c';
	public static char lyft => '\uf3c3';
	public static char magento => '\uf3c4';
	public static char mailchimp => '\uf59e';
	public static char mandalorian => '\uf50f';
	public static char markdown => '\uf60f';
	public static char mastodon => '\uf4f6';
	public static char maxcdn => '\uf136';
	public static char mdb => '\uf8ca';
	public static char medapps => '\uf3c6';
	public static char medium => '\uf23a';
	public static char medrt => '\uf3c8';
	public static char meetup => '\uf2e0';
	public static char megaport => '\uf5a3';
	public static char mendeley => '\uf7b3';
	public static char meta => '\ue49b';
	public static char microblog => '\ue01a';
	public static char microsoft => '\uf3ca';
	public static char mintbit => '\ue62f';
	public static char mix => '\uf3cb';
	public static char mixcloud => '\uf289';
	public static char mixer => '\ue056';
	public static char mizuni => '\uf3cc';
	public static char modx => '\uf285';
	public static char monero => '\uf3d0';
	public static char napster => '\uf3d2';
	public static char neos => '\uf612';
	public static char nfcDirectional => '\ue530';
	public static char nfcSymbol => '\ue531';
	public static char nimblr => '\uf5a8';
	public static char node => '\uf419';
	public static char nodeJs => '\uf3d3';
	public static char npm => '\uf3d4';
	public static char ns8 => '\uf3d5';
	public static char nutritionix => '\uf3d6';
	public static char octopusDeploy => '\ue082';
	public static char odnoklassniki => '\uf263';
	public static char odysee => '\ue5c6';
	public static char oldRepublic => '\uf510';
	public static char opencart => '\uf23d';
	public static char openid => '\uf19b';
	public static char opensuse => '\ue62b';
	public static char opera => '\uf26a';
	public static char optinMonster => '\uf23c';
	public static char orcid => '\uf8d2';
	public static char osi => '\uf41a';
	public static char padlet => '\ue4a0';
	public static char page4 => '\uf3d7';
	public static char pagelines => '\uf18c';
	public static char palfed => '\uf3d8';
	public static char patreon => '\uf3d9';
	public static char paypal => '\uf1ed';
	public static char perbyte => '\ue083';
	public static char periscope => '\uf3da';
	public static char phabricator => '\uf3db';
	public static char phoenixFramework => '\uf3dc';
	public static char phoenixSquadron => '\uf511';
	public static char php => '\uf457';
	public static char piedPiper => '\uf2ae';
	public static char piedPiperAlt => '\uf1a8';
	public static char piedPiperHat => '\uf4e5';
	public static char piedPiperPp => '\uf1a7';
	public static char pinterest => '\uf0d2';
	public static char pinterestP => '\uf231';
	public static char pix => '\ue43a';
	public static char pixiv => '\ue640';
	public static char playstation => '\uf3df';
	public static char productHunt => '\uf288';
	public static char pushed => '\uf3e1';
	public static char python => '\uf3e2';
	public static char qq => '\uf1d6';
	public static char quinscape => '\uf459';
	public static char quora => '\uf2c4';
	/// <summary>
	/// Names follow ordinal ordering, with uppercase before lowercase. That is why rProject
	/// precedes raspberryPi, squareYoutube precedes squarespace and xTwitter precedes xbox. Using
	/// the same ordering when adding a name keeps the listing easy to search by eye.
	/// </summary>
	public static char rProject => '\uf4f7';
	public static char raspberryPi => '\uf7bb';
	public static char ravelry => '\uf2d9';
	public static char react => '\uf41b';
	public static char reacteurope => '\uf75d';
	public static char readme => '\uf4d5';
	public static char rebel => '\uf1d0';
	public static char redRiver => '\uf3e3';
	public static char reddit => '\uf1a1';
	public static char redditAlien => '\uf281';
	public static char redhat => '\uf7bc';
	public static char renren => '\uf18b';
	public static char replyd => '\uf3e6';
	public static char researchgate => '\uf4f8';
	public static char resolving => '\uf3e7';
	public static char rev => '\uf5b2';
	public static char rocketchat => '\uf3e8';
	public static char rockrms => '\uf3e9';
	public static char rust => '\ue07a';
	public static char safari => '\uf267';
	public static char salesforce => '\uf83b';
	public static char sass => '\uf41e';
	public static char schlix => '\uf3ea';
	public static char screenpal => '\ue570';
	public static char scribd => '\uf28a';
	public static char searchengin => '\uf3eb';
	public static char sellcast => '\uf2da';
	public static char sellsy => '\uf213';
	public static char servicestack => '\uf3ec';
	public static char shirtsinbulk => '\uf214';
	public static char shoelace => '\ue60c';
	public static char shopify => '\ue057';
	public static char shopware => '\uf5b5';
	public static char signalMessenger => '\ue663';
	public static char simplybuilt => '\uf215';
	public static char sistrix => '\uf3ee';
	public static char sith => '\uf512';
	public static char sitrox => '\ue44a';
	public static char sketch => '\uf7c6';
	public static char skyatlas => '\uf216';
	public static char skype => '\uf17e';
	public static char slack => '\uf198';
	public static char slideshare => '\uf1e7';
	public static char snapchat => '\uf2ab';
	public static char soundcloud => '\uf1be';
	public static char sourcetree => '\uf7d3';
	public static char spaceAwesome => '\ue5ac';
	public static char speakap => '\uf3f3';
	public static char speakerDeck => '\uf83c';
	public static char spotify => '\uf1bc';
	public static char squareBehance => '\uf1b5';
	public static char squareDribbble => '\uf397';
	public static char squareFacebook => '\uf082';
	public static char squareFontAwesome => '\ue5ad';
	public static char squareFontAwesomeStroke => '\uf35c';
	public static char squareGit => '\uf1d2';
	public static char squareGithub => '\uf092';
	public static char squareGitlab => '\ue5ae';
	public static char squareGooglePlus => '\uf0d4';
	public static char squareHackerNews => '\uf3af';
	public static char squareInstagram => '\ue055';
	public static char squareJs => '\uf3b9';
	public static char squareLastfm => '\uf203';
	public static char squareLetterboxd => '\ue62e';
	public static char squareOdnoklassniki => '\uf264';
	public static char squarePiedPiper => '\ue01e';
	public static char squarePinterest => '\uf0d3';
	public static char squareReddit => '\uf1a2';
	public static char squareSnapchat => '\uf2ad';
	public static char squareSteam => '\uf1b7';
	public static char squareThreads => '\ue619';
	public static char squareTumblr => '\uf174';
	public static char squareTwitter => '\uf081';
	public static char squareViadeo => '\uf2aa';
	public static char squareVimeo => '\uf194';
	public static char squareWhatsapp => '\uf40c';
	public static char squareXTwitter => '\ue61a';
	public static char squareXing => '\uf169';
	public static char squareYoutube => '\uf431';
	public static char squarespace => '\uf5be';
	public static char stackExchange => '\uf18d';
	public static char stackOverflow => '\uf16c';
	public static char stackpath => '\uf842';
	public static char staylinked => '\uf3f5';
	public static char steam => '\uf1b6';
	public static char steamSymbol => '\uf3f6';
	public static char stickerMule => '\uf3f7';
	public static char strava => '\uf428';
	public static char stripe => '\uf429';
	public static char stripeS => '\uf42a';
	public static char stubber => '\ue5c7';
	public static char studiovinari => '\uf3f8';
	public static char stumbleupon => '\uf1a4';
	public static char stumbleuponCircle => '\uf1a3';
	public static char superpowers => '\uf2dd';
	public static char supple => '\uf3f9';
	public static char suse => '\uf7d6';
	public static char swift => '\uf8e1';
	public static char symfony => '\uf83d';
	public static char teamspeak => '\uf4f9';
	public static char telegram => '\uf2c6';
	public static char tencentWeibo => '\uf1d5';
	public static char theRedYeti => '\uf69d';
	public static char themeco => '\uf5c6';
	public static char themeisle => '\uf2b2';
	public static char thinkPeaks => '\uf731';
	public static char threads => '\ue618';
	public static char tiktok => '\ue07b';
	public static char tradeFederation => '\uf513';
	public static char trello => '\uf181';
	public static char tumblr => '\uf173';
	public static char twitch => '\uf1e8';
	public static char twitter => '\uf099';
	public static char typo3 => '\uf42b';
	public static char uber => '\uf402';
	public static char ubuntu => '\uf7df';
	public static char uikit => '\uf403';
	public static char umbraco => '\uf8e8';
	public static char uncharted => '\ue084';
	public static char uniregistry => '\uf404';
	public static char unity => '\ue049';
	public static char unsplash => '\ue07c';
	public static char untappd => '\uf405';
	public static char ups => '\uf7e0';
	public static char upwork => '\ue641';
	public static char usb => '\uf287';
	public static char usps => '\uf7e1';
	public static char ussunnah => '\uf407';
	public static char vaadin => '\uf408';
	public static char viacoin => '\uf237';
	public static char viadeo => '\uf2a9';
	public static char viber => '\uf409';
	public static char vimeo => '\uf40a';
	public static char vimeoV => '\uf27d';
	public static char vine => '\uf1ca';
	public static char vk => '\uf189';
	public static char vnv => '\uf40b';
	public static char vuejs => '\uf41f';
	public static char watchmanMonitoring => '\ue087';
	public static char waze => '\uf83f';
	public static char webflow => '\ue65c';
	public static char weebly => '\uf5cc';
	public static char weibo => '\uf18a';
	public static char weixin => '\uf1d7';
	public static char whatsapp => '\uf232';
	public static char whmcs => '\uf40d';
	/// <summary>
	/// wikipediaW has no unsuffixed companion in this class, so the suffix is part of the only name
	/// for this code point.
	/// </summary>
	public static char wikipediaW => '\uf266';
	public static char windows => '\uf17a';
	public static char wirsindhandwerk => '\ue2d0';
	public static char wix => '\uf5cf';
	public static char wizardsOfTheCoast => '\uf730';
	public static char wodu => '\ue088';
	public static char wolfPackBattalion => '\uf514';
	public static char wordpress => '\uf19a';
	public static char wordpressSimple => '\uf411';
	public static char wpbeginner => '\uf297';
	public static char wpexplorer => '\uf2de';
	public static char wpforms => '\uf298';
	public static char wpressr => '\uf3e4';
	public static char xTwitter => '\ue61b';
	public static char xbox => '\uf412';
	public static char xing => '\uf168';
	public static char yCombinator => '\uf23b';
	public static char yahoo => '\uf19e';
	public static char yammer => '\uf840';
	public static char yandex => '\uf413';
	public static char yandexInternational => '\uf414';
	public static char yarn => '\uf7e3';
	public static char yelp => '\uf1e9';
	public static char yoast => '\uf2b1';
	public static char youtube => '\uf167';
	/// <summary>
	/// Nothing in this class checks a literal. The compiler accepts any char, so a new property
	/// must use a code point that the rendering font actually maps, or the icon will not appear as
	/// intended.
	/// </summary>
	public static char zhihu => '\uf63f';
}

/*
 * Provides a map-based location picker in which the user sets a point by typing coordinates,
 * right-clicking the map, or searching for an address. A change to Address is debounced by a 700
 * ms timer and then geocoded through a web search endpoint. A change to Coordinates moves a single
 * pushpin and starts a reverse lookup whose resulting address is written back into Address. Two
 * flags stop these two directions from triggering each other, and a request counter makes the code
 * drop reverse lookups that are no longer current. Save waits for the pending lookup before it
 * closes the hosting window with a dialog result.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Map;

namespace Obmerio.ZalnoRen.Lite.Controls;

public partial class CoordinatesMapPicker : UserControl
{
	/// <summary>
	/// Two-way by default; each change goes through OnAddressChanged to the debounced search,
	/// unless SetSelectedLocationAddress is the one writing it.
	/// </summary>
	public static readonly DependencyProperty AddressProperty = DependencyProperty.Register(nameof(Address),
		typeof(string),
		typeof(CoordinatesMapPicker),
		new FrameworkPropertyMetadata(null,
			FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
			OnAddressChanged));

	/// <summary>
	/// Holds "latitude;longitude" text (TryParseCoordinates also accepts a comma separator); each
	/// change re-places the pin and may start a reverse lookup.
	/// </summary>
	public static readonly DependencyProperty CoordinatesProperty = DependencyProperty.Register(nameof(Coordinates),
		typeof(string),
		typeof(CoordinatesMapPicker),
		new FrameworkPropertyMetadata(null,
			FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
			OnCoordinatesChanged));

	/// <summary>
	/// Resolved address for the current point; it is written only by SetSelectedLocationAddress and
	/// ClearSelectedLocationAddress, which keep HasSelectedLocationAddress in step.
	/// </summary>
	public static readonly DependencyProperty SelectedLocationAddressProperty = DependencyProperty.Register(
		nameof(SelectedLocationAddress),
		typeof(string),
		typeof(CoordinatesMapPicker),
		new PropertyMetadata(null));

	public static readonly DependencyProperty HasSelectedLocationAddressProperty = DependencyProperty.Register(
		nameof(HasSelectedLocationAddress),
		typeof(bool),
		typeof(CoordinatesMapPicker),
		new PropertyMetadata(false));

	/// <summary>
	/// Zoom used when no valid point is set; SelectedZoomLevel is used once a pin is shown.
	/// </summary>
	private const double DefaultZoomLevel = 5;
	private const double SelectedZoomLevel = 14;

	private static readonly GeoPoint DefaultCenterPoint = new(39, 35);
	/// <summary>
	/// One client shared by every instance for both forward and reverse lookups, carrying the
	/// default headers set in CreateHttpClient.
	/// </summary>
	private static readonly HttpClient HttpClient = CreateHttpClient();

	private readonly DispatcherTimer addressSearchTimer;
	/// <summary>
	/// A single pushpin instance that is reused: UpdateMapLocation adds it to the storage at most
	/// once and afterwards only moves it.
	/// </summary>
	private readonly MapPushpin coordinatesPushpin = new() { Text = "M" };
	/// <summary>
	/// Raised by each reverse lookup and by each clear; a lookup applies its result only while this
	/// still equals the id it took.
	/// </summary>
	private long selectedLocationAddressRequestId;
	/// <summary>
	/// True only while SetSelectedLocationAddress writes Address, so that programmatic write does
	/// not schedule a search.
	/// </summary>
	private bool suppressAutomaticAddressSearch;
	/// <summary>
	/// Set just before Coordinates changes to a point whose address is already known, so the next
	/// UpdateMapFromCoordinates skips one reverse lookup and resets the flag.
	/// </summary>
	private bool skipNextReverseGeocode;
	/// <summary>
	/// Most recent reverse lookup; SaveButton_Click awaits it so an address still being resolved is
	/// not lost on close.
	/// </summary>
	private Task pendingLocationResolutionTask = Task.CompletedTask;

	public CoordinatesMapPicker()
	{
		InitializeComponent();

		addressSearchTimer = new DispatcherTimer
		{
			Interval = TimeSpan.FromMilliseconds(700)
		};
		addressSearchTimer.Tick += AddressSearchTimer_Tick;

		// Needs the named provider from InitializeComponent; if it is still null here, OnLoaded
		// configures it again.
		ConfigureMapProvider();
		Loaded += OnLoaded;
	}

	public string Coordinates
	{
		get => (string)GetValue(CoordinatesProperty);
		set => SetValue(CoordinatesProperty, value);
	}

	public string Address
	{
		get => (string)GetValue(AddressProperty);
		set => SetValue(AddressProperty, value);
	}

	public string SelectedLocationAddress
	{
		get => (string)GetValue(SelectedLocationAddressProperty);
		set => SetValue(SelectedLocationAddressProperty, value);
	}

	public bool HasSelectedLocationAddress
	{
		get => (bool)GetValue(HasSelectedLocationAddressProperty);
		set => SetValue(HasSelectedLocationAddressProperty, value);
	}

	private static void OnCoordinatesChanged(DependencyObject d,
		DependencyPropertyChangedEventArgs e)
	{
		if (d is CoordinatesMapPicker picker)
		{
			picker.UpdateMapFromCoordinates();
		}
	}

	private static void OnAddressChanged(DependencyObject d,
		DependencyPropertyChangedEventArgs e)
	{
		if (d is CoordinatesMapPicker picker)
		{
			picker.ScheduleAutomaticAddressSearch();
		}
	}

	/// <summary>
	/// Limits tile loading to 2 parallel requests, 2 attempts and a 15000 ms timeout; removing the
	/// handler before adding it keeps a single subscription across both calls.
	/// </summary>
	private void ConfigureMapProvider()
	{
		if (CoordinatesProvider == null)
		{
			return;
		}

		CoordinatesProvider.RequestOptions = new TileImageRequestOptions
		{
			ParallelRequestCount = 2,
			MaxAttemptsCount = 2,
			Timeout = 15000
		};

		CoordinatesProvider.WebRequest -= CoordinatesProvider_WebRequest;
		CoordinatesProvider.WebRequest += CoordinatesProvider_WebRequest;
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		ConfigureMapProvider();

		if (TryParseCoordinates(Coordinates, out _))
		{
			if (!string.IsNullOrWhiteSpace(Address))
			{
				SetSelectedLocationAddress(Address);
				// Must be set before UpdateMapFromCoordinates below, which consumes it, so an
				// address passed in with the coordinates is kept instead of being replaced by a
				// reverse lookup.
				skipNextReverseGeocode = true;
			}
			UpdateMapFromCoordinates();
			return;
		}

		// Without valid coordinates the map is reset to its default view, and a non-blank address
		// is searched at once rather than waiting for the timer.
		UpdateMapFromCoordinates();

		var address = Address?.Trim();
		if (!string.IsNullOrWhiteSpace(address))
		{
			await SearchAddressAsync(address);
		}
	}

	private async void AddressSearchTimer_Tick(object sender, EventArgs e)
	{
		// Stopping first makes each scheduled search fire only once; the Address read is the value
		// at tick time, not the value at scheduling time.
		addressSearchTimer.Stop();
		await SearchAddressAsync(Address?.Trim());
	}

	/// <summary>
	/// Applies the same identifying headers as the shared HttpClient to every tile request made by
	/// the map provider.
	/// </summary>
	private void CoordinatesProvider_WebRequest(object sender, MapWebRequestEventArgs e)
	{
		e.UserAgent = "ZalnoRenLite/26.1 (+https://www.shopvendor.example; contact: info@shopvendor.example)";
		e.Referer = "https://www.shopvendor.example";
		e.Accept = "image/avif,image/webp,image/apng,image/svg+xml,image/*,*/*;q=0.8";
	}

	private void CoordinatesTextEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
	{
		UpdateMapFromCoordinates();
	}

	private void CoordinatesMap_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
	{
		var clickedPoint = CoordinatesMap.ScreenPointToCoordPoint(e.GetPosition(CoordinatesMap)) as GeoPoint;
		if (clickedPoint == null)
		{
			return;
		}

		// Rounds to 6 decimals and formats invariantly, for example 41.0082376 and 28.9783589
		// become "41.008238;28.978359"; the Coordinates callback then starts the reverse lookup.
		var latitude = Math.Round(clickedPoint.Latitude, 6);
		var longitude = Math.Round(clickedPoint.Longitude, 6);
		Coordinates = latitude.ToString("0.######", CultureInfo.InvariantCulture) + ";" +
					  longitude.ToString("0.######", CultureInfo.InvariantCulture);

		// Places the pin even when the formatted text equals the current value, a case in which
		// the property callback does not fire.
		UpdateMapLocation(new GeoPoint(latitude, longitude));
		e.Handled = true;
	}

	private async void SearchAddressButton_Click(object sender, RoutedEventArgs e)
	{
		// Cancels any pending debounced search so the same address is not looked up twice.
		addressSearchTimer.Stop();

		var address = Address?.Trim();
		if (string.IsNullOrWhiteSpace(address))
		{
			return;
		}

		await SearchAddressAsync(address);
	}

	/// <summary>
	/// Forward lookup that uses only the first match; it returns without changes if the response is
	/// not a non-empty array or if lat/lon are missing or fail to parse, and caught exceptions end
	/// the search silently.
	/// </summary>
	private async Task SearchAddressAsync(string address)
	{
		if (string.IsNullOrWhiteSpace(address))
		{
			return;
		}

		try
		{
			var url = "https://nominatim.openstreetmap.org/search?format=jsonv2&limit=1&q=" +
					  HttpUtility.UrlEncode(address);
			using var response = await HttpClient.GetAsync(url);
			response.EnsureSuccessStatusCode();

			await using var stream = await response.Content.ReadAsStreamAsync();
			using var document = await JsonDocument.ParseAsync(stream);
			if (document.RootElement.ValueKind != JsonValueKind.Array ||
				document.RootElement.GetArrayLength() == 0)
			{
				return;
			}

			var firstResult = document.RootElement[0];
			if (!firstResult.TryGetProperty("lat", out var latitudeElement) ||
				!firstResult.TryGetProperty("lon", out var longitudeElement))
			{
				return;
			}

			if (!TryParseCoordinatePart(latitudeElement.GetString(), out var latitude) ||
				!TryParseCoordinatePart(longitudeElement.GetString(), out var longitude))
			{
				return;
			}

			var geoPoint = new GeoPoint(latitude, longitude);

			var displayName = firstResult.TryGetProperty("display_name", out var displayNameElement)
				? displayNameElement.GetString()
				: address;

			// The reverse lookup is awaited before any property changes, so the point and its
			// address are applied together; the fallback order is reverse result, then
			// display_name, then the query text.
			var selectedAddress = await ReverseGeocodeAsync(geoPoint);

			// Set before Coordinates so the property callback does not start a second reverse
			// lookup for this same point.
			skipNextReverseGeocode = true;
			Coordinates = latitude.ToString("0.######", CultureInfo.InvariantCulture) + ";" +
						  longitude.ToString("0.######", CultureInfo.InvariantCulture);

			SetSelectedLocationAddress(string.IsNullOrWhiteSpace(selectedAddress) ? displayName : selectedAddress);
			UpdateMapLocation(geoPoint);
		}
		catch
		{
		}
	}

	private void ScheduleAutomaticAddressSearch()
	{
		// Also blocks searches before loading, for example when the hosting control sets Address
		// in an object initializer.
		if (suppressAutomaticAddressSearch || !IsLoaded)
		{
			return;
		}

		addressSearchTimer.Stop();
		if (string.IsNullOrWhiteSpace(Address))
		{
			return;
		}

		// Restarting the timer on every edit means the search runs 700 ms after the last change to
		// Address.
		addressSearchTimer.Start();
	}

	private void ClearButton_Click(object sender, RoutedEventArgs e)
	{
		addressSearchTimer.Stop();
		// Clearing Address only stops the timer; clearing Coordinates makes the callback remove
		// the pin, clear the selected address and restore the default view.
		Address = string.Empty;
		Coordinates = string.Empty;
	}

	private void CancelButton_Click(object sender, RoutedEventArgs e)
	{
		CloseDialog(false);
	}

	private async void SaveButton_Click(object sender, RoutedEventArgs e)
	{
		addressSearchTimer.Stop();

		if (TryParseCoordinates(Coordinates, out _))
		{
			// Waits for an in-flight reverse lookup, then writes SelectedLocationAddress back
			// through the setter so Address matches it even if the user edited Address afterwards.
			await pendingLocationResolutionTask;

			if (!string.IsNullOrWhiteSpace(SelectedLocationAddress))
			{
				SetSelectedLocationAddress(SelectedLocationAddress);
			}
		}
		else
		{
			// With no valid point, a last search from Address is tried; the dialog then closes
			// with true whether or not that search found anything.
			var address = Address?.Trim();
			if (!string.IsNullOrWhiteSpace(address))
			{
				await SearchAddressAsync(address);
			}
		}

		CloseDialog(true);
	}

	private void CloseDialog(bool dialogResult)
	{
		// Does nothing when the control is not hosted in a window; otherwise the result reaches
		// the ShowDialog caller.
		var window = Window.GetWindow(this);
		if (window == null)
		{
			return;
		}

		window.DialogResult = dialogResult;
		window.Close();
	}

	private void UpdateMapFromCoordinates()
	{
		// Guards calls made before the named elements exist.
		if (CoordinatesMap == null || CoordinatesStorage == null)
		{
			return;
		}

		if (TryParseCoordinates(Coordinates, out var geoPoint))
		{
			UpdateMapLocation(geoPoint);
			if (skipNextReverseGeocode)
			{
				skipNextReverseGeocode = false;
				pendingLocationResolutionTask = Task.CompletedTask;
				return;
			}
			pendingLocationResolutionTask = UpdateSelectedLocationAddressAsync(geoPoint);
			return;
		}

		// An invalid point clears the flag and the address; ClearSelectedLocationAddress also
		// bumps the counter so any lookup still in flight is discarded.
		skipNextReverseGeocode = false;
		pendingLocationResolutionTask = Task.CompletedTask;
		ClearSelectedLocationAddress();
		CoordinatesStorage.Items.Clear();
		CoordinatesMap.CenterPoint = DefaultCenterPoint;
		CoordinatesMap.ZoomLevel = DefaultZoomLevel;
	}

	private void UpdateMapLocation(GeoPoint geoPoint)
	{
		if (!CoordinatesStorage.Items.Contains(coordinatesPushpin))
		{
			CoordinatesStorage.Items.Add(coordinatesPushpin);
		}

		coordinatesPushpin.Location = geoPoint;
		CoordinatesMap.CenterPoint = geoPoint;
		CoordinatesMap.ZoomLevel = SelectedZoomLevel;
	}

	private void SetSelectedLocationAddress(string address)
	{
		// Trims the value, for example " Main St " becomes "Main St".
		SelectedLocationAddress = address?.Trim();
		HasSelectedLocationAddress = !string.IsNullOrWhiteSpace(SelectedLocationAddress);

		// Address is written only when it differs ordinally, and with the suppress flag set,
		// because its change callback runs inside that setter and would otherwise schedule a
		// search.
		if (!string.Equals(Address, SelectedLocationAddress, StringComparison.Ordinal))
		{
			suppressAutomaticAddressSearch = true;
			Address = SelectedLocationAddress;
			suppressAutomaticAddressSearch = false;
		}
	}

	private void ClearSelectedLocationAddress()
	{
		selectedLocationAddressRequestId++;
		SelectedLocationAddress = string.Empty;
		HasSelectedLocationAddress = false;
	}

	private async Task UpdateSelectedLocationAddressAsync(GeoPoint geoPoint)
	{
		// If lookup 3 is in flight and the user picks another point, that new lookup takes id 4;
		// when lookup 3 returns, 3 != 4 and its result is dropped.
		var requestId = ++selectedLocationAddressRequestId;

		try
		{
			var selectedAddress = await ReverseGeocodeAsync(geoPoint);
			if (requestId != selectedLocationAddressRequestId)
			{
				return;
			}

			// An empty result or an error clears the address only while this lookup is still the
			// latest one.
			if (string.IsNullOrWhiteSpace(selectedAddress))
			{
				ClearSelectedLocationAddress();
				return;
			}

			SetSelectedLocationAddress(selectedAddress);
		}
		catch
		{
			if (requestId == selectedLocationAddressRequestId)
			{
				ClearSelectedLocationAddress();
			}
		}
	}

	private static async Task<string> ReverseGeocodeAsync(GeoPoint geoPoint)
	{
		// Asks for the address at zoom 18, with coordinates formatted to 6 decimals in invariant
		// culture.
		var url = "https://nominatim.openstreetmap.org/reverse?format=jsonv2&zoom=18&lat=" +
				  geoPoint.Latitude.ToString("0.######", CultureInfo.InvariantCulture) +
				  "&lon=" + geoPoint.Longitude.ToString("0.######", CultureInfo.InvariantCulture);

		using var response = await HttpClient.GetAsync(url);
		// Throws on a non-success status; both callers catch this.
		response.EnsureSuccessStatusCode();

		await using var stream = await response.Content.ReadAsStreamAsync();
		using var document = await JsonDocument.ParseAsync(stream);

		// Returns display_name, or an empty string when the root is not an object or lacks that
		// field.
		return document.RootElement.ValueKind == JsonValueKind.Object &&
			   document.RootElement.TryGetProperty("display_name", out var displayNameElement)
			? displayNameElement.GetString()
			: string.Empty;
	}

	private static bool TryParseCoordinates(string coordinates, out GeoPoint geoPoint)
	{
		geoPoint = null;

		if (string.IsNullOrWhiteSpace(coordinates))
		{
			return false;
		}

		// A semicolon separator takes precedence and a comma is used only when none is present,
		// because a comma may be the decimal separator: "41,5;29,1" splits on ';' and "41.5, 29.1"
		// splits on ','.
		var parts = coordinates.Contains(';')
			? coordinates.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
			: coordinates.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

		// Exactly two non-empty, trimmed parts are required.
		if (parts.Length != 2)
		{
			return false;
		}

		if (!TryParseCoordinatePart(parts[0], out var latitude) ||
			!TryParseCoordinatePart(parts[1], out var longitude))
		{
			return false;
		}

		// Values outside latitude -90..90 or longitude -180..180 are rejected.
		if (latitude is < -90 or > 90 || longitude is < -180 or > 180)
		{
			return false;
		}

		geoPoint = new GeoPoint(latitude, longitude);
		return true;
	}

	private static bool TryParseCoordinatePart(string value, out double number)
	{
		// Tries invariant culture first and then the current culture; NumberStyles.Float allows no
		// thousands separators, so "41,5" parses only where a comma is the decimal separator.
		return double.TryParse(value,
				NumberStyles.Float,
				CultureInfo.InvariantCulture,
				out number) ||
			   double.TryParse(value,
				NumberStyles.Float,
				CultureInfo.CurrentCulture,
				out number);
	}

	private static HttpClient CreateHttpClient()
	{
		var httpClient = new HttpClient();
		httpClient.DefaultRequestHeaders.UserAgent.ParseAdd("ZalnoRenLite/26.1 (+https://www.shopvendor.example; contact: info@shopvendor.example)");
		httpClient.DefaultRequestHeaders.Referrer = new Uri("https://www.shopvendor.example");
		return httpClient;
	}
}

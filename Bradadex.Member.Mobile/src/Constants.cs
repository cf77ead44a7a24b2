using Microsoft.Maui.Devices;

namespace Bradadex.Member.Mobile;

public class Maps
{
  // https://developers.google.com/maps/documentation/android-sdk/config#specify_api_key_in_the_androidmanifest
  public const string GoogleGeocodingApiKey = "GoogleMapsKey";
  public const string GoogleGeocodingBaseUrl = "https://maps.googleapis.com/maps/api/geocode/json";
  // https://pro.civicrm.org/wiki/Address_Geocoding#Geocoding_Services
  // https://developers.google.com/maps/documentation/geocoding/overview
  public const string GoogleUSZipcodeAddressFormat = "{0}, USA";
  /// <summary>
  /// Placeholders are the base URL, the address and the key, in that order.
  /// </summary>
  public const string GoogleGeocodingCompleteUrl = "{0}?address={1}&key={2}";
}

public class Directions
{
  /// <summary>
  /// The placeholder is the destination address.
  /// </summary>
  public const string AppleUrl = "http://maps.apple.com/?daddr={0}";
  public const string GoogleUrl = "http://maps.google.com/?daddr={0}";
}

public static class Constants
{
  /// <summary>
  /// These three values are read from the main display once, on first use of the class, so they are
  /// not recomputed after rotation or display changes.
  /// </summary>
  public static double DashboardGraphicsHeight { get; } = GetGraphicsHeight();

  public static double ScreenWidth { get; } = GetScreenWidth();

  public static double ScreenHeight { get; } = GetScreenHeight();

  // This should ensure that we have a tab width that fits the text, but we aren't too wide, and also caters for the
  // case where we are on a really wide screen, meaning that we get too large tabs
  private const int MINIMUM_TAB_WIDTH = 72;

  private static double GetGraphicsHeight()
  {
    var baseDensity = DeviceDisplay.Current.MainDisplayInfo.Density;
    // Height for a 16:9 graphic spanning the full width, e.g. 1080 px at density 3 is 360 units
    // wide, giving 360 / (16 / 9) = 202.5.
    const double xRatio = 16;
    const double yRatio = 9;
    var ratio = xRatio / yRatio;

    // This is not exactly the same as the calculations used to convert the
    // Android view height into pixels (Density value), but seems pretty close
    var expectedHeight = DeviceDisplay.Current.MainDisplayInfo.Width / baseDensity / ratio;

    return expectedHeight;
  }

  private static double GetScreenWidth() => DeviceDisplay.Current.MainDisplayInfo.Width / DeviceDisplay.Current.MainDisplayInfo.Density;

  private static double GetScreenHeight() => DeviceDisplay.Current.MainDisplayInfo.Height / DeviceDisplay.Current.MainDisplayInfo.Density;

  /// <summary>
  /// tabCount must be positive: zero gives infinity and skips the minimum check.
  /// </summary>
  public static double GetCalculatedTabWidth(IDeviceDisplay deviceDisplay, int tabCount)
  {
    // The width of the screen in 'XP'
    var screenWidthXp = deviceDisplay.MainDisplayInfo.Width / deviceDisplay.MainDisplayInfo.Density;

    // What the width will be for each tab, if we divide it evenly across the screen
    var calculatedTabWidth = screenWidthXp / tabCount;

    // If this width is too small, then we need to instead try and fit at least a couple on the screen, and have the last
    // tab 'lead off' the visible portion of the screen
    if (calculatedTabWidth < MINIMUM_TAB_WIDTH)
    {
      // Try to fit at least 2 onto the screen
      var wholeNumberTabs = Math.Floor((screenWidthXp - 36) / MINIMUM_TAB_WIDTH);
      // Floors to whole tabs that fit after 36 units are reserved, e.g. a 360-wide screen gives
      // floor(324 / 72) = 4 tabs and a divisible width of 90. Below 108 units this count is 0, and
      // the division then yields infinity.
      var divisibleWidth = screenWidthXp / wholeNumberTabs;
      // Ensure the last one can lead off the screen
      calculatedTabWidth = (screenWidthXp - (divisibleWidth / 2)) / wholeNumberTabs;
    }

    return calculatedTabWidth;
  }
}

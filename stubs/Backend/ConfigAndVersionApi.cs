// Stands in for two outside services behind API Management: the config API (the app's remote
// configuration and alert switches, Bradadex.Config.Api.Client.ConfigApiClient) and the version API (app
// availability and critical updates, Bradadex.Mobile.Data.VersionApiClient). Both answer from
// config.json and require its subscription key in the Ocp-Apim-Subscription-Key header; the
// dashboard alert's page (the alert switches' dashboardAlertUrl) is open to the device's web view. The
// vendor sites the config's /vendors/... addresses open in a web view are outside too: each answers
// with a plain page naming the vendor page asked for.
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bradadex.Backend;

public static class ConfigAndVersionApi
{
	// The routes of ConfigApiClient.GetMobileConfigRoute (004) and of VersionApiClient's route constants (005),
	// copied since this project references neither; the tests call them through those clients.
	private const string MobileConfigRoute = "mobile-config";
	private const string AlertManagementRoute = "alert-management";
	private const string AppAvailabilityRoute = "app-availability";
	private const string CriticalUpdateNecessaryRoute = "critical-update-necessary";
	private const string SubscriptionKeyHeader = "Ocp-Apim-Subscription-Key";
	// API Management's answer to a missing or wrong key, word for word (the app's AuthorizationHandler matches it).
	private const string InvalidSubscriptionKeyMessage = "Access denied due to invalid subscription key. Make sure to provide a valid key for an active subscription.";

	public static void MapConfigAndVersionApi(this WebApplication app)
	{
		var data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "config.json")));
		var subscriptionKey = (string)data["subscriptionKey"];

		var config = app.MapGroup("/config").AddEndpointFilter((context, next) => RequireKey(context, next, subscriptionKey));
		config.MapGet(MobileConfigRoute, (HttpRequest request) =>
		{
			string configVersion = request.Query["configVersion"];
			var mobileConfig = data["mobileConfigs"].FirstOrDefault(c => string.Equals((string)c["configVersion"], configVersion, StringComparison.OrdinalIgnoreCase));
			return mobileConfig == null
				? Json(StatusCodes.Status404NotFound, new JObject { ["statusCode"] = "404", ["message"] = $"No mobile config of version '{configVersion}'." })
				: Json(StatusCodes.Status200OK, new JObject { ["statusCode"] = "200", ["message"] = "Success", ["data"] = mobileConfig });
		});
		config.MapGet(AlertManagementRoute, () => Json(StatusCodes.Status200OK, new JObject { ["statusCode"] = "200", ["message"] = "Success", ["data"] = data["alertManagement"] }));
		app.MapGet("/alerts/dashboard", () => Results.Content($"<html><body><p>{WebUtility.HtmlEncode((string)data["dashboardAlert"])}</p></body></html>", "text/html"));

		var version = app.MapGroup("/version").AddEndpointFilter((context, next) => RequireKey(context, next, subscriptionKey));
		version.MapGet(AppAvailabilityRoute, () => Json(StatusCodes.Status200OK, data["appAvailability"]));
		version.MapGet(CriticalUpdateNecessaryRoute, (HttpRequest request) =>
		{
			// The running version must be at least the minimum one; missing parts count as 0.
			if (!TryParseVersion(request.Query["currentVersion"], out var current))
				return Json(StatusCodes.Status400BadRequest, new JObject { ["statusCode"] = "400", ["message"] = "currentVersion is not a version number." });
			TryParseVersion((string)data["minimumVersion"], out var minimum);
			return Json(StatusCodes.Status200OK, new JObject { ["criticalUpdateNecessary"] = current < minimum });
		});

		app.MapGet("/vendors/{**page}", (string page) =>
			Results.Content($"<html><body><h1>Vendor page</h1><p id=\"vendorPage\">{WebUtility.HtmlEncode(page)}</p></body></html>", "text/html"));
	}

	private static async ValueTask<object> RequireKey(EndpointFilterInvocationContext context, EndpointFilterDelegate next, string subscriptionKey)
		=> context.HttpContext.Request.Headers[SubscriptionKeyHeader] == subscriptionKey
			? await next(context)
			: Json(StatusCodes.Status401Unauthorized, new JObject { ["statusCode"] = 401, ["message"] = InvalidSubscriptionKeyMessage });

	private static bool TryParseVersion(string text, out Version version)
	{
		version = null;
		if (!Version.TryParse(text, out var parsed))
			return false;
		version = new Version(parsed.Major, parsed.Minor, Math.Max(parsed.Build, 0), Math.Max(parsed.Revision, 0));
		return true;
	}

	private static IResult Json(int statusCode, JToken body)
		=> Results.Content(body.ToString(Formatting.None), "application/json", Encoding.UTF8, statusCode);
}

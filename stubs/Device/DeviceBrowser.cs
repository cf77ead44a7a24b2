// Stands in for the phone's system browser (Microsoft.Maui.ApplicationModel.Browser.Default), which MSAL opens through
// B2CAuthenticationServiceWrapper's SystemWebViewOptions.OpenBrowserAsync off Android. On the B2C authorize page the
// person signs in; here the browser signs in the test member named in Member (the host's `signin <member>`) by
// adding member=<name> to the page's address, then follows the page's answer (a redirect, or a form it posts) back
// to MSAL's loopback listener. Every other page is only written to the output, as the host prints what it opens.
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Maui.ApplicationModel;

namespace Bradadex.Device;

public sealed class DeviceBrowser(TextWriter output) : IBrowser
{
	/// <summary>The test member (a name in the backend stand-in's members.json) the sign-in pages sign in.</summary>
	public string Member { get; set; }

	public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
	{
		if (uri.AbsolutePath.EndsWith("/oauth2/v2.0/authorize", StringComparison.OrdinalIgnoreCase))
			// Not awaited, like a browser window beside the app: MSAL listens for the redirect only once this returns.
			_ = SignInAsync(new Uri($"{uri}&member={Uri.EscapeDataString(Member ?? "")}"));
		else
			output.WriteLine($"Browser opened {uri}");
		return Task.FromResult(true);
	}

	private async Task SignInAsync(Uri page)
	{
		try
		{
			using var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
			var answer = await client.GetAsync(page);
			Func<HttpRequestMessage> back;
			if (answer.Headers.Location is { } location)
				back = () => new HttpRequestMessage(HttpMethod.Get, location);
			else
			{
				// An auto-posting form (response_mode=form_post): post its hidden fields to its action.
				var html = await answer.Content.ReadAsStringAsync();
				var action = Regex.Match(html, "<form[^>]*action=\"([^\"]*)\"");
				if (!action.Success)
					throw new InvalidOperationException($"The sign-in page answered {(int)answer.StatusCode} without a way back to the app.");
				var fields = Regex.Matches(html, "<input[^>]*name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\"")
					.Select(m => KeyValuePair.Create(WebUtility.HtmlDecode(m.Groups[1].Value), WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();
				back = () => new HttpRequestMessage(HttpMethod.Post, WebUtility.HtmlDecode(action.Groups[1].Value)) { Content = new FormUrlEncodedContent(fields) };
			}
			// MSAL starts its loopback listener just after opening the browser: try again until it answers.
			for (var attempt = 1; ; attempt++)
			{
				try
				{
					(await client.SendAsync(back())).EnsureSuccessStatusCode();
					return;
				}
				catch (HttpRequestException e) when (e.StatusCode == null && attempt < 50)
				{
					await Task.Delay(100);
				}
			}
		}
		catch (Exception e)
		{
			output.WriteLine($"Browser: sign-in failed: {e.Message}");
		}
	}
}

// Stands in for the outside servers the app talks to: the member portal API (under /memberportal/), the config
// API (/config), the version API (/version/) and the B2C sign-in (B2CSignIn, over https on its own port). One ASP.NET Core app on 127.0.0.1 answers
// their routes from a JSON data file of test members (members.json) and keeps what the app writes for the run.
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bradadex.Backend;

public static class BackendServer
{
	/// <summary>The sign-in stand-in's certificate (made at the first start with a sign-in port), for the device to trust.</summary>
	public static X509Certificate2 SignInCertificate { get; private set; }

	/// <summary>
	/// Starts the stand-in on http://127.0.0.1:{port} and returns the running app (stop it with StopAsync or
	/// DisposeAsync). The data file defaults to members.json beside the assembly. With a sign-in port, the B2C
	/// sign-in stand-in also answers on https://127.0.0.1:{signInPort} with <see cref="SignInCertificate"/>.
	/// </summary>
	public static WebApplication Start(int port = 5080, string dataFile = null, int signInPort = 0)
	{
		var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
		builder.Logging.SetMinimumLevel(LogLevel.Warning);
		builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
		if (signInPort != 0)
		{
			SignInCertificate ??= B2CSignIn.CreateCertificate();
			builder.WebHost.UseUrls($"http://127.0.0.1:{port}", $"https://127.0.0.1:{signInPort}");
			builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureHttpsDefaults(https => https.ServerCertificate = SignInCertificate));
		}
		builder.Services.AddSingleton(MemberStore.Load(dataFile ?? Path.Combine(AppContext.BaseDirectory, "members.json")));
		var app = builder.Build();
		app.MapMemberPortalApi();
		app.MapConfigAndVersionApi();
		// The B2C sign-in stand-in issues tokens whose claims are a member's "identity" entries in the data file
		// (MemberStore.Members[name].Identity), and the member portal API reads them back.
		if (signInPort != 0)
			app.MapB2CSignIn(SignInCertificate, signInPort);
		app.StartAsync().GetAwaiter().GetResult();
		return app;
	}

	/// <summary>
	/// Claims of a bearer token: the payload of the JWT in the Authorization header, decoded without checking its
	/// signature (the stand-in trusts what it is sent). Null when there is no readable token.
	/// </summary>
	public static JObject BearerClaims(Microsoft.AspNetCore.Http.HttpRequest request)
	{
		var header = request.Headers.Authorization.ToString();
		if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
			return null;
		var parts = header[7..].Trim().Split('.');
		if (parts.Length < 2)
			return null;
		try
		{
			var payload = parts[1].Replace('-', '+').Replace('_', '/');
			payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
			return JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
		}
		catch (Exception e) when (e is FormatException or JsonException)
		{
			return null;
		}
	}

	/// <summary>
	/// A small valid one-page PDF showing the given lines, for the file answers (ID cards, documents, invoices).
	/// </summary>
	public static byte[] Pdf(params string[] lines)
	{
		var text = new StringBuilder("BT /F1 14 Tf 50 760 Td 18 TL");
		foreach (var line in lines)
			text.Append(" (").Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*");
		text.Append(" ET");
		var objects = new[]
		{
			"<< /Type /Catalog /Pages 2 0 R >>",
			"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
			"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
			$"<< /Length {Encoding.ASCII.GetByteCount(text.ToString())} >>\nstream\n{text}\nendstream",
			"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
		};
		var pdf = new StringBuilder("%PDF-1.4\n");
		var offsets = new List<int>();
		for (var i = 0; i < objects.Length; i++)
		{
			offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
			pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
		}
		var xref = Encoding.ASCII.GetByteCount(pdf.ToString());
		pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
		foreach (var offset in offsets)
			pdf.Append($"{offset:D10} 00000 n \n");
		pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
		return Encoding.ASCII.GetBytes(pdf.ToString());
	}
}

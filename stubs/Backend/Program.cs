// Stands in for the outside servers when run on its own: `dotnet run --project stubs/Backend [-- port [data file]]`
// serves the member portal, config and version APIs on http://127.0.0.1:5080 and the B2C sign-in on https://127.0.0.1:5081
// until Ctrl+C.
namespace Bradadex.Backend;

internal static class Program
{
	private static void Main(string[] args)
	{
		var port = args.Length > 0 && int.TryParse(args[0], out var p) ? p : 5080;
		var app = BackendServer.Start(port, args.Length > 1 ? args[1] : null, 5081);
		Console.WriteLine($"Backend stand-in listening on http://127.0.0.1:{port} (member portal at {MemberPortalApi.BasePath}); Ctrl+C stops it.");
		app.WaitForShutdown();
	}
}

// The host stand-in for the phone's platform: `dotnet run --project stubs/Host` starts the backend stand-in and the
// app as a phone would, then reads commands from standard input (signin <member>, show, tap <text or AutomationId>,
// type <AutomationId or placeholder> <text>, pick <file>, offline, online, go <route>, back, quit) and prints the current page as text.
using Bradadex.Host;
using Bradadex.Member.Mobile;

HostedApp.Start(MauiProgram.CreateMauiApp);
HostedApp.RunCommands(Console.In);

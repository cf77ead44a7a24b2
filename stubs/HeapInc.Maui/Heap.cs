// Stands in for HeapInc.Maui's Heap (Heap analytics): nothing is sent anywhere; each call is written to the
// trace log under the "Heap" category, where a TraceListener can read it.
using System.Diagnostics;

namespace HeapInc.Maui;

public static class Heap
{
	const string Category = "Heap";

	/// <summary>Starts recording for the given Heap app id.</summary>
	public static void StartRecording(string appId) => Trace.WriteLine($"StartRecording {appId}", Category);

	/// <summary>Records an event with its properties.</summary>
	public static void Track(string eventName, Dictionary<string, string> properties) =>
		Trace.WriteLine($"Track {eventName} {Format(properties)}", Category);

	/// <summary>Ties later events to the given identity.</summary>
	public static void Identify(string identity) => Trace.WriteLine($"Identify {identity}", Category);

	/// <summary>Drops the identity set by Identify.</summary>
	public static void ResetIdentity() => Trace.WriteLine("ResetIdentity", Category);

	/// <summary>Adds properties to the current user.</summary>
	public static void AddUserProperties(Dictionary<string, string> properties) =>
		Trace.WriteLine($"AddUserProperties {Format(properties)}", Category);

	static string Format(Dictionary<string, string> properties) =>
		"{" + string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}")) + "}";
}

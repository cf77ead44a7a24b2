// The host stand-in for the phone's platform: the attribute by which the runtime lets an assembly reach another's
// internals (DeviceEssentials' picked file, which reads its file as the platform's own code would).
namespace System.Runtime.CompilerServices;

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
internal sealed class IgnoresAccessChecksToAttribute(string assemblyName) : Attribute
{
	public string AssemblyName => assemblyName;
}

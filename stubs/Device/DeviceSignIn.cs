// Stands in for the phone's trusted root certificates: B2C's certificate chains to a root every phone trusts; the
// sign-in stand-in's certificate is self-signed, so the device adds it to the current user's root store, which
// .NET's own TLS validation (HttpClient, and so MSAL) consults on Linux too.
using System.Security.Cryptography.X509Certificates;

namespace Bradadex.Device;

public static class DeviceSignIn
{
	public static void TrustCertificate(X509Certificate2 certificate)
	{
		using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
		store.Open(OpenFlags.ReadWrite);
		// The stand-in makes a new certificate each run: those of earlier runs go, so the store does not grow.
		store.RemoveRange(store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, certificate.Subject, false));
		store.Add(X509CertificateLoader.LoadCertificate(certificate.RawData));
	}
}

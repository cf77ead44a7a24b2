using Bradadex.Host;

namespace Bradadex.Member.Mobile.Tests;

public partial class JobTests
{
	[Fact] // the language is saved for the member and the app's texts switch to it (and back)
	public async Task MemberChangesTheAppLanguage()
	{
		await Go("AppLanguagePage");
		Shows(await Tap("combobox_AppLanguage_Languages"), "English", "Español");
		await Tap("Español");
		Shows(await Tap("App language save"), "Idioma de la aplicación", "[button Guardar idioma]", "Cambios guardados correctamente");
		await HostedApp.GoAsync("//LoginPage/DashboardPage");
		Shows(HostedApp.Render(), "Hola, Jane", "Reclamos recientes");
		await HostedApp.GoAsync("AppLanguagePage");
		await Tap("combobox_AppLanguage_Languages");
		await Tap("English");
		Shows(await Tap("Guardar idioma"), "[button App language save]", "Success snack");
	}
}

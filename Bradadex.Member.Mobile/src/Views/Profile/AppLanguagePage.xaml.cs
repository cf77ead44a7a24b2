/*
 * Code-behind for a fading page that builds its XAML layout and binds it to a language view model
 * passed in.
 */
using Bradadex.Member.Mobile.Behavior;
using Bradadex.Member.Mobile.Behavior.Window;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.ViewModels;


namespace Bradadex.Member.Mobile.Views.Profile;
    
public partial class AppLanguagePage : FadePage {

	public AppLanguagePage(AppLanguageViewModel viewModel) {
		InitializeComponent();
		// Controls built by InitializeComponent inherit this context, so their bindings resolve
		// against the supplied view model.
		this.BindingContext = viewModel;
	}
}

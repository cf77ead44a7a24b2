/*
 * Builds the page from XAML, hides the Shell navigation bar, and keeps content inside the iOS safe
 * area.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

[DesignTimeVisible(false)]
public partial class ProviderDetailsPage : FadePage
{
	public ProviderDetailsPage()
	{
		InitializeComponent();
        Shell.SetNavBarIsVisible(this, false);
        // Other platforms ignore this iOS-specific setting.
        this.SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
    }
}

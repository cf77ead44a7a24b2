/*
 * Constructs the preferences page by loading its XAML, then replacing the page content with
 * content built in code.
 */
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.ViewModels.Members;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Views;

public partial class CommunicationPreferencesV2Page : FadePage
{
    public CommunicationPreferencesV2Page()
    {
        InitializeComponent();
        // This must follow InitializeComponent, or any content set in the XAML would overwrite it.
        Content = CreatePreferencesContent();
    }
}

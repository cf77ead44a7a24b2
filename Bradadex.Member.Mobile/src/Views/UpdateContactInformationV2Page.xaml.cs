/*
 * Builds the page from its XAML layout, then binds it to the injected contact-information view
 * model.
 */
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.ViewModels;
using Newtonsoft.Json;
using Sentry;

namespace Bradadex.Member.Mobile.Views;

public partial class UpdateContactInformationV2Page : FadePage
{
    public UpdateContactInformationV2Page(UpdateContactInformationViewModel viewModel)
    {
        InitializeComponent();

        // Set after InitializeComponent, once the XAML controls exist.
        BindingContext = viewModel;
    }
}

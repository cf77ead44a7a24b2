using Bradadex.Member.Mobile.Enumerations;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Shared.Utilities;
using Bradadex.Member.Mobile.Shared.Views;
using Bradadex.Member.Mobile.ViewModels.Plans.Shared.Views.DeductiblesAndLimits;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DeductiblesLimitsView : ContentView
{
    public DeductiblesLimitsView()
    {
        InitializeComponent();
        RegisterMessageSubscriptions();
    }

    private void RegisterMessageSubscriptions()
    {
        // Only messages sent by a DeductiblesLimitsViewModel reach these handlers.
        MessagingCenter.Subscribe<DeductiblesLimitsViewModel>(this, Messages.ZeroStateMessage, (sender) =>
        {
            LoadDataTemplate(EmptyPageTemplate.NoItem);
        });

        MessagingCenter.Subscribe<DeductiblesLimitsViewModel, string>(this, Messages.UpdateDataTemplateMessage, (sender, template) =>
        {
            // A template name that resolves to no EmptyPageTemplate value falls back to NoItem, so
            // an update message still shows the placeholder.
            var emptyPageTemplate = Shared.Utilities.AppUtilities.GetEnumValue<EmptyPageTemplate>(template) ?? EmptyPageTemplate.NoItem;
            LoadDataTemplate(emptyPageTemplate);
        });
    }

    public void LoadDataTemplate(EmptyPageTemplate template)
    {
        switch (template)
        {
            case EmptyPageTemplate.NoItem: Template.Content = new NoItemTemplate(); break;

            // Any other template leaves the current content unchanged.
            default: break;
        }
    }
}

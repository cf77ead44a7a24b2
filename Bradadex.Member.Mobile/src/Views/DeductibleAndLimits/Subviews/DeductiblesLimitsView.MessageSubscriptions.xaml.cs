/*
 * Swaps this view's empty-state content when messenger broadcasts arrive. The constructor builds
 * the XAML, then registers two handlers. A zero-state message always shows the no-item template. A
 * template-update message converts its value to an enum and falls back to NoItem. LoadDataTemplate
 * replaces Template.Content only for NoItem.
 */
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Enumerations;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Shared.Utilities;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DeductiblesLimitsView : ContentView
{
    public DeductiblesLimitsView()
    {
        InitializeComponent();
        // Runs after InitializeComponent so that Template exists before any handler can use it.
        RegisterMessageSubscriptions();
    }

    private void RegisterMessageSubscriptions()
    {
        WeakReferenceMessenger.Default.Register<ZeroStateMessage>(this, (_, _) =>
        {
            LoadDataTemplate(EmptyPageTemplate.NoItem);
        });

        WeakReferenceMessenger.Default.Register<UpdateDataTemplateMessage>(this, (_, template) =>
        {
            var emptyPageTemplate = Shared.Utilities.AppUtilities.GetEnumValue<EmptyPageTemplate>(template.Value) ?? EmptyPageTemplate.NoItem;
            LoadDataTemplate(emptyPageTemplate);
        });
    }

    public void LoadDataTemplate(EmptyPageTemplate template)
    {
        switch (template)
        {
            case EmptyPageTemplate.NoItem: Template.Content = new NoItemTemplate(); break;

            // Other enum values leave the current content in place.
            default: break;
        }
    }
}

/*
 * Builds the communication preferences screen in code and ties every control to
 * CommunicationPreferencesV2ViewModel with compiled bindings. Displayed values flow from view
 * model properties into the controls. Member actions return as view model commands, some through
 * button commands and the rest through EventToCommandBehavior on radio buttons, switches and check
 * boxes. No BindingContext is set here, so every binding resolves against the context the returned
 * tree inherits.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels.Members;

namespace Bradadex.Member.Mobile.Views;

public partial class CommunicationPreferencesV2Page : FadePage
{
    /// <summary>
    /// Each call creates a fresh control tree with its own behaviors and returns a Grid that holds
    /// the stacked form plus a loading indicator layered over it.
    /// </summary>
    private View CreatePreferencesContent()
    {
        // Back button
        var backButton = new ImageButton();
        // The cast to ICommand yields null when the bound property's value doesn't implement
        // ICommand, and a null command leaves the button doing nothing.
        backButton.SetBinding(ImageButton.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.BackCommand as ICommand);

        var loadingIndicator = new ActivityIndicator();
        loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.IsLoading);

        // Communication email
        var emailLabel = new Label();
        // This is a string path rather than a compiled lambda, so it is resolved at runtime. A
        // misspelt or null step shows no text instead of failing the build.
        emailLabel.SetBinding(Label.TextProperty, "ProfileAndSettings.ContactInformation.CommunicationEmail");

        var updateEmailButton = new Button();
        updateEmailButton.SetBinding(Button.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.GoToUpdateEmailPageCommand as ICommand);

        // Paperless / paper mail
        var paperlessRadioButton = new RadioButton();
        paperlessRadioButton.SetBinding(RadioButton.IsCheckedProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.PaperlessNotificationsIsToggled);
        // Radio buttons in the same parent are mutually exclusive, so one choice raises
        // CheckedChanged on both buttons. The fixed parameter, true here and false on the paper
        // mail button, says which button raised the event, not its new state.
        var paperlessChanged = new EventToCommandBehavior { EventName = nameof(RadioButton.CheckedChanged), CommandParameter = true };
        paperlessChanged.SetBinding(EventToCommandBehavior.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.RadioButtonCheckedCommand as ICommand);
        paperlessRadioButton.Behaviors.Add(paperlessChanged);

        var paperMailRadioButton = new RadioButton();
        paperMailRadioButton.SetBinding(RadioButton.IsCheckedProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.PaperMailIsToggled);
        var paperMailChanged = new EventToCommandBehavior { EventName = nameof(RadioButton.CheckedChanged), CommandParameter = false };
        paperMailChanged.SetBinding(EventToCommandBehavior.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.RadioButtonCheckedCommand as ICommand);
        paperMailRadioButton.Behaviors.Add(paperMailChanged);

        // Member updates and insights
        var memberUpdatesLayout = new VerticalStackLayout();
        // Disabling this stack is backed up by binding each check box to the same AreBoxesEnabled
        // flag on its own line.
        memberUpdatesLayout.SetBinding(VisualElement.IsEnabledProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.AreBoxesEnabled);

        var memberUpdatesSwitch = new Switch();
        // Setting IsToggled from the view model also raises Toggled; the command acts only on a
        // member's flip.
        memberUpdatesSwitch.SetBinding(Switch.IsToggledProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.MemberUpdatesInsightsIsToggled);
        // No CommandParameter is set, so unlike the radio buttons this command gets no fixed value
        // identifying its source.
        var memberUpdatesToggled = new EventToCommandBehavior { EventName = nameof(Switch.Toggled) };
        memberUpdatesToggled.SetBinding(EventToCommandBehavior.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.ToggleMemberUpdatesInsightsCommand as ICommand);
        memberUpdatesSwitch.Behaviors.Add(memberUpdatesToggled);

        var topicsExpander = new Expander();
        // The expander's command and its bound IsExpanded let the view model see header taps and
        // also open or close the topic list itself.
        topicsExpander.SetBinding(Expander.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.ExpanderClickedCommand as ICommand);
        topicsExpander.SetBinding(Expander.IsExpandedProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.IsExpanderOpen);

        var yourCareManagementCheckBox = new CheckBox();
        var yourCareManagementChanged = new EventToCommandBehavior { EventName = nameof(CheckBox.CheckedChanged) };
        yourCareManagementChanged.SetBinding(EventToCommandBehavior.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.YourCareManagementOptionCheckedCommand as ICommand);
        yourCareManagementCheckBox.Behaviors.Add(yourCareManagementChanged);
        yourCareManagementCheckBox.SetBinding(VisualElement.IsEnabledProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.AreBoxesEnabled);
        // The behavior is attached before IsChecked is bound, so the first value from the view
        // model raises CheckedChanged too; the command ignores it until the page is initialized.
        // One way: the command reads the box's value before the tap and flips it itself.
        yourCareManagementCheckBox.SetBinding(CheckBox.IsCheckedProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.YourCareManagementIsChecked, BindingMode.OneWay);

        // This box repeats the care management order: the behavior is added before IsChecked is
        // bound, so its command also receives the CheckedChanged raised by the first value from
        // the view model.
        var educationResourcesCheckBox = new CheckBox();
        var educationResourcesChanged = new EventToCommandBehavior { EventName = nameof(CheckBox.CheckedChanged) };
        educationResourcesChanged.SetBinding(EventToCommandBehavior.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.EducationResourcesOptionCheckedCommand as ICommand);
        educationResourcesCheckBox.Behaviors.Add(educationResourcesChanged);
        educationResourcesCheckBox.SetBinding(VisualElement.IsEnabledProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.AreBoxesEnabled);
        // The binding is one way, so a tap changes only the box. EducationResourcesIsChecked moves
        // only if the command sets it.
        educationResourcesCheckBox.SetBinding(CheckBox.IsCheckedProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.EducationResourcesIsChecked, BindingMode.OneWay);

        var eventsPromotionsCheckBox = new CheckBox();
        var eventsPromotionsChanged = new EventToCommandBehavior { EventName = nameof(CheckBox.CheckedChanged) };
        eventsPromotionsChanged.SetBinding(EventToCommandBehavior.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.EventsPromotionsOptionCheckedCommand as ICommand);
        eventsPromotionsCheckBox.Behaviors.Add(eventsPromotionsChanged);
        eventsPromotionsCheckBox.SetBinding(VisualElement.IsEnabledProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.AreBoxesEnabled);
        // Same one-way pattern. A change to EventsPromotionsIsChecked updates the box and also
        // raises CheckedChanged into the command.
        eventsPromotionsCheckBox.SetBinding(CheckBox.IsCheckedProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.EventsPromotionsIsChecked, BindingMode.OneWay);

        var provideFeedbackCheckBox = new CheckBox();
        var provideFeedbackChanged = new EventToCommandBehavior { EventName = nameof(CheckBox.CheckedChanged) };
        provideFeedbackChanged.SetBinding(EventToCommandBehavior.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.ProvideFeedbackOptionCheckedCommand as ICommand);
        provideFeedbackCheckBox.Behaviors.Add(provideFeedbackChanged);
        provideFeedbackCheckBox.SetBinding(VisualElement.IsEnabledProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.AreBoxesEnabled);
        // Same one-way pattern as the other three topic boxes.
        provideFeedbackCheckBox.SetBinding(CheckBox.IsCheckedProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.ProvideFeedbackIsChecked, BindingMode.OneWay);

        // The four topic boxes appear in this order inside the expander.
        topicsExpander.Content = new VerticalStackLayout
        {
            yourCareManagementCheckBox,
            educationResourcesCheckBox,
            eventsPromotionsCheckBox,
            provideFeedbackCheckBox
        };

        // The switch goes above the expander, so the topics list sits beneath it.
        memberUpdatesLayout.Add(memberUpdatesSwitch);
        memberUpdatesLayout.Add(topicsExpander);

        // Text messages
        var textMessageSwitch = new Switch();
        // As with the member updates switch, a new TextMessageIsToggled value from the view model
        // also raises Toggled and reaches ToggleTextMessageCommand.
        textMessageSwitch.SetBinding(Switch.IsToggledProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.TextMessageIsToggled);
        var textMessageToggled = new EventToCommandBehavior { EventName = nameof(Switch.Toggled) };
        textMessageToggled.SetBinding(EventToCommandBehavior.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.ToggleTextMessageCommand as ICommand);
        textMessageSwitch.Behaviors.Add(textMessageToggled);

        var phoneEntry = new Entry();
        // Entry text binds two way by default, so typing writes straight into DynamicsPhone.
        phoneEntry.SetBinding(Entry.TextProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.DynamicsPhone);

        var providePhoneButton = new Button();
        providePhoneButton.SetBinding(Button.CommandProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.ProvidePhoneNumberCommand as ICommand);
        // Because the entry writes back, this parameter follows what the member typed. For
        // example, after they type a number, the tap passes that string rather than the value the
        // page first loaded.
        providePhoneButton.SetBinding(Button.CommandParameterProperty, static (CommunicationPreferencesV2ViewModel vm) => vm.DynamicsPhone);

        // With no rows or columns defined, both children share one cell. The indicator is added
        // last and so draws on top of the form while IsLoading is true.
        return new Grid
        {
            new VerticalStackLayout
            {
                // This order is the top-to-bottom order of the controls on screen.
                backButton,
                emailLabel,
                updateEmailButton,
                paperlessRadioButton,
                paperMailRadioButton,
                memberUpdatesLayout,
                textMessageSwitch,
                phoneEntry,
                providePhoneButton
            },
            loadingIndicator
        };
    }
}

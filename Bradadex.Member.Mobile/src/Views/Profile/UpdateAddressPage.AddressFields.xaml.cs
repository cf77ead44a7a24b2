/*
 * Builds the address form in code, binding each control by property path to the page's inherited
 * BindingContext, whose properties are named from UpdateAddressPageViewModel. CreateAddressFields
 * stacks a back button, five mailing labels, street, second-line and city entries, a state picker
 * and error lists. The helpers build these pieces from one field name, following the
 * "Field.Value", "Field.Errors" and "Field.IsValid" path pattern.
 */
using CommunityToolkit.Maui.Converters;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels.Profile;

namespace Bradadex.Member.Mobile.Views.Profile;

public partial class UpdateAddressPage : FadePage
{
    private View CreateAddressFields()
    {
        var backButton = new ImageButton();
        backButton.SetBinding(ImageButton.CommandProperty, nameof(UpdateAddressPageViewModel.BackCommand));

        var layout = new VerticalStackLayout { backButton };

        // Each of the five labels binds only its visibility, so they all show or hide together as
        // IsMailingAddress changes.
        for (var i = 0; i < 5; i++)
        {
            var mailingLabel = new Label();
            mailingLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(UpdateAddressPageViewModel.IsMailingAddress));
            layout.Add(mailingLabel);
        }

        layout.Add(CreateValidatedEntry("Street", withValidState: true));
        layout.Add(CreateEntry("Line2"));
        layout.Add(CreateValidatedEntry("City", withValidState: true));

        var statePicker = new Picker();
        statePicker.SetBinding(VisualElement.IsEnabledProperty, nameof(UpdateAddressPageViewModel.IsFormEnabled));
        statePicker.SetBinding(Picker.ItemsSourceProperty, nameof(UpdateAddressPageViewModel.States));
        // This path is a plain string rather than nameof, so renaming State or its Value property
        // breaks the binding at runtime without a compile error.
        statePicker.SetBinding(Picker.SelectedItemProperty, "State.Value");
        layout.Add(statePicker);

        var stateErrors = CreateErrorList("State.Errors");
        // Unlike the other error lists, this one also hides itself while State.Errors is null or
        // empty.
        stateErrors.SetBinding(VisualElement.IsVisibleProperty, new Binding("State.Errors", converter: new IsListNotNullOrEmptyConverter()));
        layout.Add(stateErrors);

        layout.Add(CreateErrorList("ZipCode.Errors"));

        return layout;
    }

    /// <summary>
    /// The field name prefixes every path, so "City" binds "City.Errors", "City.IsValid" and
    /// "City.Value", with the error list placed above the entry.
    /// </summary>
    private static View CreateValidatedEntry(string field, bool withValidState)
    {
        var container = new VerticalStackLayout();
        container.SetBinding(VisualElement.IsEnabledProperty, nameof(UpdateAddressPageViewModel.IsFormEnabled));
        container.Add(CreateErrorList($"{field}.Errors"));

        var entry = new Entry();
        entry.SetBinding(VisualElement.IsEnabledProperty, nameof(UpdateAddressPageViewModel.IsFormEnabled));
        if (withValidState)
        {
            // While IsValid is false the placeholder turns red, and the setter is undone once the
            // bound value changes again.
            var invalidTrigger = new DataTrigger(typeof(Entry))
            {
                Binding = new Binding($"{field}.IsValid"),
                Value = false
            };
            invalidTrigger.Setters.Add(new Setter { Property = Entry.PlaceholderColorProperty, Value = Colors.Red });
            entry.Triggers.Add(invalidTrigger);
        }
        entry.SetBinding(Entry.TextProperty, $"{field}.Value");
        container.Add(entry);

        return container;
    }

    /// <summary>
    /// Builds a plain entry with no error list or validity trigger, as used for Line2.
    /// </summary>
    private static View CreateEntry(string field)
    {
        var entry = new Entry();
        entry.SetBinding(VisualElement.IsEnabledProperty, nameof(UpdateAddressPageViewModel.IsFormEnabled));
        entry.SetBinding(Entry.TextProperty, $"{field}.Value");
        return entry;
    }

    private static VerticalStackLayout CreateErrorList(string path)
    {
        var errors = new VerticalStackLayout();
        errors.SetBinding(BindableLayout.ItemsSourceProperty, path);
        return errors;
    }
}

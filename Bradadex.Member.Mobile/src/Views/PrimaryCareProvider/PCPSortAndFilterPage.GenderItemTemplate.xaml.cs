/*
 * Builds the control for one gender choice on the sort and filter page: a radio button bound to a
 * GenderItem and labelled with its title, which sends each check change to a command on the page's
 * view model. Sharing the "Gender" group lets checking one option uncheck the others.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

[XamlFilePath("Views\\PrimaryCareProvider\\PCPSortAndFilterPage.xaml")]
public partial class PCPSortAndFilterPage : FadePage
{
    /// <summary>
    /// Creates the template and instantiates it at once, so each call returns a new radio button.
    /// </summary>
    private object BuildGenderItemTemplate() => CreateGenderItemTemplate().CreateContent();

    private DataTemplate CreateGenderItemTemplate()
    {
        return new DataTemplate(() =>
        {
            var radioButton = new RadioButton { GroupName = "Gender" };
            radioButton.SetBinding(RadioButton.IsCheckedProperty, nameof(GenderItem.IsChecked));
            // Binding the value to the item itself makes the radio button's value the whole
            // GenderItem.
            radioButton.SetBinding(RadioButton.ValueProperty, ".");

            var titleLabel = new Label
            {
                FontSize = 16,
                Style = FindResource("BodyText") as Style
            };
            titleLabel.SetBinding(Label.TextProperty, "GenderTitle.Value");
            titleLabel.TextColor = FindResource("Gray-700") as Color;

            var contentView = new ContentView
            {
                Padding = new Thickness(0, 12)
            };
            // Gives the label the radio button's item, so "GenderTitle.Value" resolves against the
            // GenderItem.
            contentView.SetBinding(BindingContextProperty, new Binding("BindingContext", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadioButton))));
            contentView.Content = titleLabel;
            radioButton.Content = contentView;

            var checkedChangedBehavior = new EventToCommandBehavior();
            // The source is the page rather than the item, so this path reaches the view model's
            // command.
            checkedChangedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("BindingContext.GenderRadioButtonCheckedCommand", source: this));
            checkedChangedBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, ".");
            checkedChangedBehavior.EventArgsConverter = FindResource("CheckedChangedEventArgsConverter") as IValueConverter;
            checkedChangedBehavior.EventName = "CheckedChanged";
            radioButton.Behaviors.Add(checkedChangedBehavior);

            return radioButton;
        });
    }
}

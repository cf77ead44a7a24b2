/*
 * Lays out a 32-by-32 icon in a fixed first column, with a bold title and a description stacked in
 * the second column.
 */
namespace Bradadex.Member.Mobile.Views.BenefitsAndCoverage.Subviews;

/// <summary>
/// One benefit of the Nations card: an icon beside its title and description.
/// </summary>
public class BenefitInfoCard : ContentView
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(BenefitInfoCard));
    public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(nameof(Description), typeof(string), typeof(BenefitInfoCard));
    public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(BenefitInfoCard));

    public BenefitInfoCard()
    {
        var image = new Image { WidthRequest = 32, HeightRequest = 32, VerticalOptions = LayoutOptions.Start };
        // Every binding uses the card itself as its source, so the card's own properties fill it
        // whatever the BindingContext is.
        image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), source: this));
        var title = new Label { FontAttributes = FontAttributes.Bold };
        title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
        var description = new Label();
        description.SetBinding(Label.TextProperty, new Binding(nameof(Description), source: this));
        var text = new VerticalStackLayout { Spacing = 4, Children = { title, description } };
        Grid.SetColumn(text, 1);
        // The first column is 32 wide to match the image. The text stack was placed in column 1
        // before being added.
        Content = new Grid { ColumnDefinitions = { new ColumnDefinition(32), new ColumnDefinition(GridLength.Star) }, ColumnSpacing = 12, Children = { image, text } };
    }

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public string Description { get => (string)GetValue(DescriptionProperty); set => SetValue(DescriptionProperty, value); }
    public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
}

/*
 * Grid-based view whose Status text is a bindable property, so XAML bindings and styles can set
 * it.
 */
namespace Bradadex.Member.Mobile.Views;

public partial class MessageThreadBanner : Grid
{
    public static readonly BindableProperty StatusProperty =
        BindableProperty.Create(nameof(Status), typeof(string), typeof(MessageThreadBanner)); 

    public string Status
    {
        get => (string)GetValue(StatusProperty);
        set => SetValue(StatusProperty, value);
    }
    
    public MessageThreadBanner()
	{
		// Loads the child elements declared in the paired XAML file.
		InitializeComponent();
	}
}

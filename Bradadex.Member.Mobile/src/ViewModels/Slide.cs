namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// One carousel slide of onboarding step five: an image and its text.
/// </summary>
public class Slide
{
	public ImageSource Image { get; set; }

	public string Label { get; set; }
}

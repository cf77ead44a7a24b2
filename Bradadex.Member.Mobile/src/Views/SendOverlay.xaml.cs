/*
 * Overlay control with bindable Text, Title and TitleStyle, where Title defaults to a localized
 * sending message. The constructor loads the XAML and exposes the spinner animation through a
 * public delegate so other code can start it.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Bradadex.Member.Mobile.Views;

public partial class SendOverlay
{
	public readonly static BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SendOverlay));
	public readonly static BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(SendOverlay), defaultValueCreator:b => {
		// Looks up the localization manager through the current app's services; if any link in
		// that chain is null, the compiled resource string is used instead.
		var localizationManager = Application.Current?.Handler?.MauiContext?.Services.GetService<Services.ILocalizationManager>();
		return localizationManager != null
			? localizationManager.GetValue("SecureMessaging_Sending")
			: global::Bradadex.Member.Mobile.Resources.Strings.SecureMessaging.SecureMessagingResources.SecureMessaging_Sending;
	});
	public readonly static BindableProperty TitleStyleProperty = BindableProperty.Create(nameof(TitleStyle), typeof(Style), typeof(SendOverlay));

	public string Text
	{
		get => (string)GetValue(TextProperty);
		set => SetValue(TextProperty, value);
	}

	public string Title
	{
		get => (string)GetValue(TitleProperty);
		set => SetValue(TitleProperty, value);
	}

	public Style TitleStyle
	{
		get => (Style)GetValue(TitleStyleProperty);
		set => SetValue(TitleStyleProperty, value);
	}

	public Action AnimateLoaderAction;


	public SendOverlay()
	{
		InitializeComponent();

		this.AnimateLoaderAction = AnimateLoader;
	}

	void AnimateLoader()
	{
		var animation = new Animation(
			callback: v => SpinnerCircle.Rotation = v,
			start: 0,
			end: 360
		);

		// The repeat callback always returns true, so the 2000 ms linear 0 to 360 turn loops until
		// aborted; finishing resets the spinner to 0.
		animation.Commit(
			owner: root,
			name: "rotate",
			length: 2000,
			easing: Easing.Linear,
			repeat: () => true,
			finished: (v, c) => SpinnerCircle.Rotation = 0
		);
	}
}

/*
 * A header bar control with optional action areas on the left and right and a title between them.
 * Its bindable properties let XAML set the images, commands, text, badge, separator and visibility
 * flags. When a property that can change a side's content changes, both side grids' width requests
 * are reset so they can re-measure. When a size change is handled, both sides are set to the wider
 * of their two measured widths.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

public partial class HeaderView : ContentView
{
    /// <summary>
    /// Neither command property has a default value, so both start as null until bound.
    /// </summary>
    public static readonly BindableProperty RightImageCommandProperty = BindableProperty.Create(nameof(RightImageCommand), typeof(ICommand), typeof(HeaderView));
    public static readonly BindableProperty LeftImageCommandProperty = BindableProperty.Create(nameof(LeftImageCommand), typeof(ICommand), typeof(HeaderView));
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(HeaderView), string.Empty);
    /// <summary>
    /// The badge count is held as a string, and its default is the text "10". ShowRightImageBadge
    /// defaults to false, so the badge stays hidden unless that flag is set.
    /// </summary>
    public static readonly BindableProperty BadgeCountProperty = BindableProperty.Create(nameof(BadgeCount), typeof(string), typeof(HeaderView), "10");
    /// <summary>
    /// The image, text and visibility properties that share this callback are the ones that can
    /// change a side's width. By default the left image is shown, while the right image and right
    /// text are hidden because bool defaults to false.
    /// </summary>
    public static readonly BindableProperty LeftImageProperty = BindableProperty.Create(nameof(LeftImage), typeof(string), typeof(HeaderView), "back", propertyChanged: ActionButtonChangedDelegate);
    public static readonly BindableProperty LeftImageColorProperty = BindableProperty.Create(nameof(LeftImageColor), typeof(Microsoft.Maui.Graphics.Color), typeof(HeaderView));
    public static readonly BindableProperty RightImageProperty = BindableProperty.Create(nameof(RightImage), typeof(string), typeof(HeaderView), "inbox", propertyChanged: ActionButtonChangedDelegate);
    public static readonly BindableProperty ShowLeftImageProperty = BindableProperty.Create(nameof(ShowLeftImage), typeof(bool), typeof(HeaderView), true, propertyChanged: ActionButtonChangedDelegate);
    public static readonly BindableProperty ShowRightImageProperty = BindableProperty.Create(nameof(ShowRightImage), typeof(bool), typeof(HeaderView), propertyChanged: ActionButtonChangedDelegate);
    public static readonly BindableProperty ShowRightImageBadgeProperty = BindableProperty.Create(nameof(ShowRightImageBadge), typeof(bool), typeof(HeaderView));
    public static readonly BindableProperty ShowSeperatorLineProperty = BindableProperty.Create(nameof(ShowSeperatorLine), typeof(bool), typeof(HeaderView), true);
    /// <summary>
    /// This default is looked up once, when the static fields are initialized, rather than once per
    /// instance.
    /// </summary>
    public static readonly BindableProperty TitleTextStyleProperty = BindableProperty.Create(nameof(TitleTextStyle), typeof(Style), typeof(HeaderView), Helpers.ResourcesHelper.GetValue<Style>("Header", null));
    public static readonly BindableProperty ShowRightTextProperty = BindableProperty.Create(nameof(ShowRightText), typeof(bool), typeof(HeaderView), propertyChanged: ActionButtonChangedDelegate);
    public static readonly BindableProperty RightTextProperty = BindableProperty.Create(nameof(RightText), typeof(string), typeof(HeaderView), propertyChanged: ActionButtonChangedDelegate);

    public static readonly BindableProperty RightImageAutomationIdProperty = BindableProperty.Create(nameof(RightImageAutomationId), typeof(string), typeof(HeaderView));
    public static readonly BindableProperty LeftImageAutomationIdProperty = BindableProperty.Create(nameof(LeftImageAutomationId), typeof(string), typeof(HeaderView));

    public HeaderView()
	{
		// This builds the XAML tree, including LeftGrid and RightGrid, which the width logic below
		// reads.
		InitializeComponent();
	}

	public ICommand RightImageCommand
	{
		get => (ICommand)GetValue(RightImageCommandProperty);
		set => SetValue(RightImageCommandProperty, value);
	}

	public ICommand LeftImageCommand
	{
		get => (ICommand)GetValue(LeftImageCommandProperty);
		set => SetValue(LeftImageCommandProperty, value);
	}

	public string Text
	{
		get => (string)GetValue(TextProperty);
		set => SetValue(TextProperty, value);
	}

	public string BadgeCount
	{
		get => (string)GetValue(BadgeCountProperty);
		set => SetValue(BadgeCountProperty, value);
	}

	public string LeftImage
	{
		get => (string)GetValue(LeftImageProperty);
		set => SetValue(LeftImageProperty, value);
	}

	public Microsoft.Maui.Graphics.Color LeftImageColor
	{
		get => (Microsoft.Maui.Graphics.Color)GetValue(LeftImageColorProperty);
		set => SetValue(LeftImageColorProperty, value);
	}

	public string RightImage
	{
		get => (string)GetValue(RightImageProperty);
		set => SetValue(RightImageProperty, value);
	}

	public bool ShowLeftImage
	{
		get => (bool)GetValue(ShowLeftImageProperty);
		set => SetValue(ShowLeftImageProperty, value);
	}

	public bool ShowRightImage
	{
		get => (bool)GetValue(ShowRightImageProperty);
		set => SetValue(ShowRightImageProperty, value);
	}

	public bool ShowRightImageBadge
	{
		get => (bool)GetValue(ShowRightImageBadgeProperty);
		set => SetValue(ShowRightImageBadgeProperty, value);
	}

	public bool ShowSeperatorLine
	{
		get => (bool)GetValue(ShowSeperatorLineProperty);
		set => SetValue(ShowSeperatorLineProperty, value);
	}

	public Style TitleTextStyle
	{
		get => (Style)GetValue(TitleTextStyleProperty);
		set => SetValue(TitleTextStyleProperty, value);
	}

	public string RightText
	{
		get => (string)GetValue(RightTextProperty);
		set => SetValue(RightTextProperty, value);
	}

	public bool ShowRightText
	{
		get => (bool)GetValue(ShowRightTextProperty);
		set => SetValue(ShowRightTextProperty, value);
	}

	public string RightImageAutomationId
	{
		get => (string)GetValue(RightImageAutomationIdProperty);
		set => SetValue(RightImageAutomationIdProperty, value);
	}

	public string LeftImageAutomationId
	{
		get => (string)GetValue(LeftImageAutomationIdProperty);
		set => SetValue(LeftImageAutomationIdProperty, value);
	}

	/// <summary>
	/// If both sides have measured, each is set to the wider width: right 40 and left 60 both
	/// become 60. If only the right side has a width and the left image is hidden, the left side is
	/// given the right side's width. With right at 40, that gives left a request of 40.
	/// </summary>
	private void Grid_SizeChanged(object sender, EventArgs e)
	{
		if (RightGrid.Width > 0 && LeftGrid.Width > 0)
		{
			var width = Math.Max(RightGrid.Width, LeftGrid.Width);

			if (width > 0)
			{
				RightGrid.WidthRequest = width;
				LeftGrid.WidthRequest = width;
			}
		}
		else if (RightGrid.Width > 0 && !ShowLeftImage)
		{
			LeftGrid.WidthRequest = RightGrid.Width;
		}
	}

	/// <summary>
	/// Applies only after both grids have a measured width. Setting WidthRequest to -1 clears the
	/// forced width, so each side sizes to its own content again. A width forced earlier would
	/// otherwise remain after that content shrinks.
	/// </summary>
	private static void ActionButtonChanges(HeaderView? header)
	{
		if (header is null)
		{
			return;
		}

		if (header.RightGrid.Width > 0 && header.LeftGrid.Width > 0)
		{
			header.LeftGrid.WidthRequest = -1;
			header.RightGrid.WidthRequest = -1;
		}
	}

	/// <summary>
	/// BindableProperty change callbacks are static, so this passes the changed object on. The `as`
	/// cast yields null for any other type, and ActionButtonChanges ignores null.
	/// </summary>
	private static void ActionButtonChangedDelegate(BindableObject bindable, object oldvalue, object newvalue)
	{
		ActionButtonChanges(bindable as HeaderView);
	}
}

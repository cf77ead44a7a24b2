/*
 * Builds in code the visual tree for a secure messaging footer template. The tree is a two-row
 * grid: a 1-unit divider on top, and below it a content row that shows either a draft layout
 * (discard, upload) or a read layout (view or hide attachments, reply, archive, favorite). The
 * nested loader keeps a reference to the owning control. It uses that reference to look up
 * resources, first in the control's own dictionary and then in the application's, and to attach
 * the control's two tap handlers. Every other action binds a tap gesture's command by property
 * path, so the templated parent must expose those properties and commands.
 */
namespace Bradadex.Member.Mobile.Views;

using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Extensions.Localization;

public partial class SecureMessagingFooterControl : ContentView
{
	private sealed partial class FooterTemplateLoader
	{
		/// <summary>
		/// The control whose resources and event handlers the template uses. It must be assigned
		/// before LoadDataTemplate runs, because the reply and view-attachments taps dereference it
		/// directly, while Resource tolerates null.
		/// </summary>
		internal SecureMessagingFooterControl root;

		/// <summary>
		/// Each call creates and returns a fresh, unattached grid, so every template instance gets
		/// its own elements, triggers and gesture recognizers.
		/// </summary>
		internal object LoadDataTemplate()
		{
			var footerGrid = new Grid
			{
				RowDefinitions = new RowDefinitionCollection(
					new RowDefinition(new GridLength(1)),
					new RowDefinition(new GridLength(58)))
			};
			// Binding "." to the templated parent makes that parent the grid's binding context.
			// Every relative path below, such as IsDraftMode and the command names, is therefore
			// resolved on the templated parent, not on whatever context the grid would otherwise
			// inherit.
			footerGrid.SetBinding(BindableObject.BindingContextProperty, new Binding(".", source: RelativeBindingSource.TemplatedParent));

			// When IsDraftMode is true, the setter replaces the rows so the content row shrinks
			// from 58 to 40, matching the 40-unit draft stacks. When the value leaves true, the
			// trigger restores the original 1/58 rows.
			var draftModeTrigger = new DataTrigger(typeof(Grid))
			{
				Binding = new Binding("IsDraftMode"),
				Value = true
			};
			draftModeTrigger.Setters.Add(new Setter
			{
				Property = Grid.RowDefinitionsProperty,
				Value = new RowDefinitionCollection(
					new RowDefinition(new GridLength(1)),
					new RowDefinition(new GridLength(40)))
			});
			footerGrid.Triggers.Add(draftModeTrigger);

			// The divider sits in row 0, whose fixed height of 1 equals its HeightRequest, so it
			// draws a single-unit rule above the content.
			var divider = new BoxView
			{
				BackgroundColor = (Color)Resource("Gray-300"),
				HeightRequest = 1,
				VerticalOptions = LayoutOptions.Start
			};
			Grid.SetRow(divider, 0);
			footerGrid.Children.Add(divider);

			// Draft mode: discard and upload
			var draftGrid = new Grid
			{
				ColumnDefinitions = new ColumnDefinitionCollection(
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Star))
			};
			Grid.SetRow(draftGrid, 1);
			// The false fallback hides the draft grid while IsDraftMode is unresolved or null. The
			// read grid uses the opposite fallback, so exactly one of the two shows in those
			// cases.
			draftGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDraftMode") { FallbackValue = false, TargetNullValue = false });

			var discardLayout = new HorizontalStackLayout
			{
				Padding = new Thickness(16, 0),
				HeightRequest = 40,
				Spacing = 5,
				VerticalOptions = LayoutOptions.Fill
			};
			Grid.SetColumn(discardLayout, 0);
			// Tapping anywhere in the stack, icon or label, runs DiscardClickedCommand from the
			// templated parent.
			discardLayout.GestureRecognizers.Add(CommandTap("DiscardClickedCommand"));

			var discardIcon = new Image
			{
				Source = "cancel",
				Style = (Style)Resource("NavigationIconStyle"),
				WidthRequest = 15
			};
			discardIcon.Behaviors.Add(new IconTintColorBehavior { TintColor = (Color)Resource("Gray-600") });
			discardLayout.Children.Add(discardIcon);

			var discardLabel = new Label
			{
				Style = (Style)Resource("FooterLable"),
				TextColor = (Color)Resource("Gray-600"),
				VerticalOptions = LayoutOptions.Center
			};
			discardLabel.SetBinding(Label.TextProperty, Translate("SecureMessaging_FooterDiscard"));
			discardLayout.Children.Add(discardLabel);
			draftGrid.Children.Add(discardLayout);

			var uploadLayout = new HorizontalStackLayout
			{
				Padding = new Thickness(16, 0),
				HeightRequest = 40,
				HorizontalOptions = LayoutOptions.End,
				Spacing = 5,
				VerticalOptions = LayoutOptions.Fill
			};
			Grid.SetColumn(uploadLayout, 1);
			// Enablement follows CanUploadAttachments. Visibility is the inverse of
			// IsMediaPanelOpen, so this stack and the open variant below, which share column 1,
			// replace each other as the panel opens and closes.
			uploadLayout.SetBinding(VisualElement.IsEnabledProperty, new Binding("CanUploadAttachments"));
			uploadLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMediaPanelOpen", converter: (IValueConverter)Resource("InvertedBoolConverter")));
			uploadLayout.GestureRecognizers.Add(CommandTap("UploadClickedCommand"));

			var uploadIcon = new Image
			{
				Source = "attachment",
				Style = (Style)Resource("NavigationIconStyle"),
				WidthRequest = 15
			};
			// The icon tint and the label color below bind to the same property, so icon and text
			// always share one color.
			uploadIcon.Behaviors.Add(BoundTint(new Binding("UplaodTextIconColor")));
			uploadLayout.Children.Add(uploadIcon);

			var uploadLabel = new Label
			{
				Style = (Style)Resource("FooterLable")
			};
			uploadLabel.SetBinding(Label.TextProperty, Translate("SecureMessaging_FooterUpload"));
			uploadLabel.SetBinding(Label.TextColorProperty, new Binding("UplaodTextIconColor"));
			uploadLayout.Children.Add(uploadLabel);
			draftGrid.Children.Add(uploadLayout);

			// This open-panel variant has a fixed highlighted background and primary tint. It has
			// no IsEnabled binding, so it stays tappable whatever CanUploadAttachments says, and
			// it runs the same UploadClickedCommand.
			var uploadOpenLayout = new HorizontalStackLayout
			{
				Padding = new Thickness(16, 0),
				BackgroundColor = (Color)Resource("AlertError-50"),
				HeightRequest = 40,
				HorizontalOptions = LayoutOptions.End,
				Spacing = 5,
				VerticalOptions = LayoutOptions.Start
			};
			Grid.SetColumn(uploadOpenLayout, 1);
			uploadOpenLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMediaPanelOpen"));
			uploadOpenLayout.GestureRecognizers.Add(CommandTap("UploadClickedCommand"));

			var uploadOpenIcon = new Image
			{
				Source = "attachment",
				Style = (Style)Resource("NavigationIconStyle"),
				WidthRequest = 15
			};
			uploadOpenIcon.Behaviors.Add(new IconTintColorBehavior { TintColor = (Color)Resource("Primary") });
			uploadOpenLayout.Children.Add(uploadOpenIcon);

			var uploadOpenLabel = new Label
			{
				Style = (Style)Resource("FooterLable")
			};
			uploadOpenLabel.SetBinding(Label.TextProperty, Translate("SecureMessaging_FooterUpload"));
			uploadOpenLayout.Children.Add(uploadOpenLabel);
			draftGrid.Children.Add(uploadOpenLayout);
			footerGrid.Children.Add(draftGrid);

			// Read mode: attachments and message actions
			var readGrid = new Grid
			{
				Margin = new Thickness(0),
				Padding = new Thickness(0),
				ColumnDefinitions = new ColumnDefinitionCollection(
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Star)),
				RowSpacing = 0
			};
			Grid.SetRow(readGrid, 1);
			// A true fallback shows the read layout by default whenever IsDraftMode cannot be
			// read.
			readGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDraftMode", converter: (IValueConverter)Resource("InvertedBoolConverter")) { FallbackValue = true, TargetNullValue = true });

			var viewAttachmentsLayout = new HorizontalStackLayout
			{
				Margin = new Thickness(16, 10, 0, 10),
				Spacing = 5,
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow(viewAttachmentsLayout, 0);
			Grid.SetColumn(viewAttachmentsLayout, 0);
			// The view and hide links occupy the same cell and switch on AreAttachmentsVisible
			// with opposite fallbacks, so "view" is shown when the value is unknown. Viewing is
			// handled by the control's event handler, while hiding goes through a bound command.
			viewAttachmentsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("AreAttachmentsVisible", converter: (IValueConverter)Resource("InvertedBoolConverter")) { FallbackValue = true, TargetNullValue = true });
			var viewAttachmentsTap = new TapGestureRecognizer();
			viewAttachmentsTap.Tapped += root.ViewAttachments_Tapped;
			viewAttachmentsLayout.GestureRecognizers.Add(viewAttachmentsTap);

			var viewAttachmentsIcon = new Image
			{
				BackgroundColor = Colors.Transparent,
				Source = "attachment",
				Style = (Style)Resource("NavigationIconStyle")
			};
			viewAttachmentsIcon.Behaviors.Add(new IconTintColorBehavior { TintColor = (Color)Resource("Gray-600") });
			viewAttachmentsLayout.Children.Add(viewAttachmentsIcon);

			var viewAttachmentsLabel = new Label
			{
				Style = (Style)Resource("HyperlinkStyle-Primary-Label")
			};
			viewAttachmentsLabel.SetBinding(Label.TextProperty, Translate("SecureMessaging_FooterViewAttachments"));
			viewAttachmentsLayout.Children.Add(viewAttachmentsLabel);
			readGrid.Children.Add(viewAttachmentsLayout);

			var hideAttachmentsLayout = new HorizontalStackLayout
			{
				Margin = new Thickness(16, 10, 0, 10),
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow(hideAttachmentsLayout, 0);
			Grid.SetColumn(hideAttachmentsLayout, 0);
			hideAttachmentsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("AreAttachmentsVisible") { FallbackValue = false, TargetNullValue = false });
			hideAttachmentsLayout.GestureRecognizers.Add(CommandTap("HideAttachmentsClickedCommand"));

			var hideAttachmentsIcon = new Image
			{
				BackgroundColor = Colors.Transparent,
				Source = "attachment",
				Style = (Style)Resource("NavigationIconStyle")
			};
			hideAttachmentsIcon.Behaviors.Add(new IconTintColorBehavior { TintColor = (Color)Resource("Primary") });
			hideAttachmentsLayout.Children.Add(hideAttachmentsIcon);

			var hideAttachmentsLabel = new Label
			{
				Style = (Style)Resource("HyperlinkStyle-Primary-Label"),
				TextColor = (Color)Resource("Primary")
			};
			hideAttachmentsLabel.SetBinding(Label.TextProperty, Translate("SecureMessaging_FooterHideAttachments"));
			hideAttachmentsLayout.Children.Add(hideAttachmentsLabel);
			readGrid.Children.Add(hideAttachmentsLayout);

			// RightToLeft flow puts column 0 (reply) at the right edge, with archive and favorite
			// following leftward. The Auto columns size each action to its content.
			var actionsGrid = new Grid
			{
				Margin = new Thickness(0),
				Padding = new Thickness(0),
				ColumnDefinitions = new ColumnDefinitionCollection(
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Auto)),
				ColumnSpacing = 0,
				FlowDirection = FlowDirection.RightToLeft,
				HorizontalOptions = LayoutOptions.End,
				RowSpacing = 0,
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetColumn(actionsGrid, 1);

			var replyGrid = new Grid
			{
				Padding = new Thickness(16, 10, 6, 10),
				ColumnDefinitions = new ColumnDefinitionCollection(
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Auto)),
				HorizontalOptions = LayoutOptions.End,
				RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto))
			};
			Grid.SetColumn(replyGrid, 0);
			var replyTap = new TapGestureRecognizer();
			// Reply goes to the control's event handler. The tap stays wired whatever
			// IsReplyEnabled says; only the color below follows that flag.
			replyTap.Tapped += root.ReplyTapGestureRecognizer_Tapped;
			replyGrid.GestureRecognizers.Add(replyTap);

			var replyLabel = new Label
			{
				Margin = new Thickness(0, 0, 0, 2),
				FontAttributes = FontAttributes.Bold,
				FontFamily = "SourceSansProBold",
				FontSize = 14,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetColumn(replyLabel, 0);
			replyLabel.SetBinding(Label.TextProperty, Translate("SecureMessaging_FooterReply"));
			// The same converter binding drives both the label color and, through BoundTint, the
			// icon tint, so both change together when IsReplyEnabled flips.
			replyLabel.SetBinding(Label.TextColorProperty, new Binding("IsReplyEnabled", converter: (IValueConverter)Resource("TernaryColorConverter")));
			replyGrid.Children.Add(replyLabel);

			var replyIcon = new Image
			{
				Margin = new Thickness(0),
				BackgroundColor = Colors.Transparent,
				HorizontalOptions = LayoutOptions.End,
				Source = "reply",
				Style = (Style)Resource("NavigationIconStyle")
			};
			Grid.SetColumn(replyIcon, 1);
			replyIcon.Behaviors.Add(BoundTint(new Binding("IsReplyEnabled", converter: (IValueConverter)Resource("TernaryColorConverter"))));
			replyGrid.Children.Add(replyIcon);
			actionsGrid.Children.Add(replyGrid);

			var archiveGrid = new Grid
			{
				Padding = new Thickness(6, 0, 6, 0)
			};
			Grid.SetColumn(archiveGrid, 1);
			archiveGrid.GestureRecognizers.Add(CommandTap("ArchiveClickedCommand"));

			var archiveIcon = new Image
			{
				BackgroundColor = Colors.Transparent,
				HorizontalOptions = LayoutOptions.End,
				Style = (Style)Resource("NavigationIconStyle")
			};
			// The image source is bound rather than fixed, so the archive icon changes whenever
			// ArchiveGlyph changes on the templated parent.
			archiveIcon.SetBinding(Image.SourceProperty, new Binding("ArchiveGlyph"));
			archiveIcon.Behaviors.Add(new IconTintColorBehavior { TintColor = (Color)Resource("Gray-600") });
			archiveGrid.Children.Add(archiveIcon);
			actionsGrid.Children.Add(archiveGrid);

			var favoriteGrid = new Grid
			{
				Padding = new Thickness(6, 0)
			};
			Grid.SetColumn(favoriteGrid, 2);
			favoriteGrid.GestureRecognizers.Add(CommandTap("FavoriteClickedCommand"));

			var favoriteIcon = new Image
			{
				BackgroundColor = Colors.Transparent,
				HorizontalOptions = LayoutOptions.End,
				Style = (Style)Resource("NavigationIconStyle")
			};
			// Favorite binds both glyph and tint, letting the parent switch icon and color
			// together.
			favoriteIcon.SetBinding(Image.SourceProperty, new Binding("FavoriteGlyph"));
			favoriteIcon.Behaviors.Add(BoundTint(new Binding("FavoriteColor")));
			favoriteGrid.Children.Add(favoriteIcon);
			actionsGrid.Children.Add(favoriteGrid);

			readGrid.Children.Add(actionsGrid);
			footerGrid.Children.Add(readGrid);
			// The grid is returned unattached. Its binding context comes from the templated parent
			// once it is placed in a templated view.
			return footerGrid;
		}

		/// <summary>
		/// Looks up a key in the control's resources first, so a local entry overrides an
		/// application-wide one of the same key. It returns null if neither dictionary has the key.
		/// Every caller casts to a reference type (Color, Style or IValueConverter), so a missing
		/// key leaves that property null instead of throwing at the cast.
		/// </summary>
		private object Resource(string key)
		{
			if (root != null && root.Resources != null && root.Resources.TryGetValue(key, out var value))
			{
				return value;
			}

			// Reached when root is null, root has no resources, or the key is absent there. The
			// application fallback is skipped if no application is running.
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}

			return null;
		}

		/// <summary>
		/// Wraps a localization key in TranslateExtension and asks it directly for its binding.
		/// Passing null as the service provider means the extension gets no target or XAML context.
		/// The result is applied as a binding to each label's Text.
		/// </summary>
		private static BindingBase Translate(string key)
		{
			var translateExtension = new TranslateExtension { Source = key };
			return ((IMarkupExtension<BindingBase>)translateExtension).ProvideValue(null);
		}

		/// <summary>
		/// Binds only the command path, with no source, so the command resolves against the binding
		/// context the recognizer inherits from the element it is added to, here the templated
		/// parent.
		/// </summary>
		private static TapGestureRecognizer CommandTap(string commandPath)
		{
			var tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
			return tapGestureRecognizer;
		}

		/// <summary>
		/// Used wherever the tint must follow a bound value. Fixed tints set TintColor in an
		/// initializer instead.
		/// </summary>
		private static IconTintColorBehavior BoundTint(BindingBase binding)
		{
			var behavior = new IconTintColorBehavior();
			behavior.SetBinding(IconTintColorBehavior.TintColorProperty, binding);
			return behavior;
		}
	}
}

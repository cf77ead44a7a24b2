/*
 * Builds the new secure-message page in code: a header with back and send, fields for member,
 * topic and message, an uploads list, a footer, and a photo, camera and file picker panel. Each
 * control binds by name to properties and commands of the page's binding context. Named elements
 * are registered in the page's name scope. Resources are looked up through FindResource, which
 * checks the page first and then the application.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Behavior.KeyboardViewResizing;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Extensions.Localization;
namespace Bradadex.Member.Mobile.Views ;

public partial class NewMessagePage : FadePage
{
	private NewMessagePage page; private BaseView baseView; private ScrollView scrollView; private BradadexEditor topicEntry; private BradadexEditor EditorBox; private AttachmentsView attachmentStack;

	/// <summary>
	/// Builds the page in code; FindResource throws if a key is in neither page nor application
	/// resources, so page resources must be added before the calls that look them up.
	/// </summary>
	[MemberNotNull(nameof(page), nameof(baseView), nameof(scrollView), nameof(topicEntry), nameof(EditorBox), nameof(attachmentStack))]
	private void InitializeComponent()
	{
		var sendOverlay = new SendOverlay();
		baseView = new BaseView();
		var headerView = new HeaderView();
		var rootGrid = new Grid();
		scrollView = new ScrollView();
		var contentGrid = new Grid();
		var memberLoadable = new LoadableView();
		var memberStack = new VerticalStackLayout();
		var memberComboBox = new ComboBox();
		var dependentLabel = new Label();
		var topicLoadable = new LoadableView();
		var topicStack = new VerticalStackLayout();
		topicEntry = new BradadexEditor();
		var messageLoadable = new LoadableView();
		var messageStack = new VerticalStackLayout();
		EditorBox = new BradadexEditor();
		var uploadsGrid = new Grid();
		var separator = new BoxView();
		var uploadsLabel = new Label();
		var countLabel = new Label();
		var countSpan = new Span();
		var countOfSpan = new Span();
		var countText = new FormattedString();
		attachmentStack = new AttachmentsView();
		var footer = new SecureMessagingFooterControl();
		var mediaPanel = new Grid();
		var pickPhotoCard = new MediaCard();
		var takePhotoCard = new MediaCard();
		var pickFileCard = new MediaCard();
		var closeMediaPanelButton = new Button();
		page = this;

		var nameScope = Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) ?? new Microsoft.Maui.Controls.Internals.NameScope();
		Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);
		void Register(string name, Element element)
		{
			nameScope.RegisterName(name, element);
			element.StyleId ??= name;
		}
		Register("page", this);
		Register("baseView", baseView);
		Register("scrollView", scrollView);
		Register("topicEntry", topicEntry);
		Register("EditorBox", EditorBox);
		Register("attachmentStack", attachmentStack);

		static BindingBase Translate(string key) =>
			((IMarkupExtension<BindingBase>)new TranslateExtension { Source = key }).ProvideValue(null);

		this.SetValue(Element.AutomationIdProperty, "pg_NewMessagePage");
		this.SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
		this.SetValue(Shell.NavBarIsVisibleProperty, false);
		this.Behaviors.Add(new KeyboardViewResizingBehavior());
		this.Resources.Add("MemberOptionsDisableConverter", new MemberOptionsDisableConverter());
		this.Resources.Add("CharacterCounter", new CharacterCounterConverter());
		this.Resources.Add("FocusedEventArgsConverter", new FocusEventArgsConverter());
		sendOverlay.SetValue(SendOverlay.TitleStyleProperty, FindResource("Header-XXSmall"));
		this.Resources.Add("sendoverlay", sendOverlay);

		baseView.SetBinding(BaseView.IsPopupVisibleProperty, new Binding("IsPopupVisible"));
		baseView.SetValue(BaseView.PopupViewProperty, FindResource("sendoverlay"));

		headerView.SetValue(HeaderView.LeftImageProperty, "cancel");
		headerView.SetValue(HeaderView.LeftImageAutomationIdProperty, "btn_NewMessagePage_Back");
		headerView.SetBinding(HeaderView.LeftImageCommandProperty, new Binding("BackCommand"));
		headerView.SetValue(HeaderView.RightImageProperty, "upload");
		headerView.SetValue(HeaderView.RightImageAutomationIdProperty, "btn_NewMessagePage_SendMessage");
		headerView.SetBinding(HeaderView.RightImageCommandProperty, new Binding("SendCommand"));
		headerView.SetBinding(HeaderView.RightTextProperty, Translate("SecureMessaging_Send"));
		headerView.SetValue(HeaderView.ShowLeftImageProperty, true);
		headerView.SetBinding(HeaderView.ShowRightImageProperty, new Binding("IsLoading", converter: (IValueConverter)FindResource("InvertedBoolConverter")));
		headerView.SetBinding(HeaderView.ShowRightTextProperty, new Binding("IsLoading", converter: (IValueConverter)FindResource("InvertedBoolConverter")));
		headerView.SetBinding(HeaderView.TextProperty, Translate("SecureMessaging_NewMessage"));
		baseView.Header = headerView;

		rootGrid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition[] { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }));
		scrollView.SetValue(Grid.RowProperty, 0);
		contentGrid.SetValue(View.MarginProperty, new Thickness(16, 25));
		contentGrid.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
		contentGrid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition[] { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }));
		contentGrid.SetValue(Grid.RowSpacingProperty, 8d);
		contentGrid.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

		memberLoadable.SetValue(Grid.RowProperty, 0);
		memberLoadable.SetValue(LoadableView.OverrideHeightProperty, 76d);
		memberStack.SetValue(View.MarginProperty, new Thickness(0, 0, 0, 8));
		memberStack.SetValue(StackBase.SpacingProperty, 5d);
		memberComboBox.SetValue(Element.AutomationIdProperty, "combobox_NewMessagePage_MemberOrDependent");
		memberComboBox.SetBinding(ComboBox.TitleProperty, Translate("Common_MemberOrDependent"));
		memberComboBox.SetValue(ComboBox.ConverterProperty, FindResource("MemberOptionsDisableConverter"));
		memberComboBox.SetValue(ComboBox.DisplayMemberPathProperty, "FullName");
		memberComboBox.SetDynamicResource(ComboBox.HighlightedColorProperty, "Primary-800");
		memberComboBox.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowDropDown"));
		memberComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("MemberOrDependentList"));
		memberComboBox.SetBinding(ComboBox.SelectedItemProperty, new Binding("SelectedMember", BindingMode.TwoWay));
		memberComboBox.SetDynamicResource(ComboBox.SelectedItemColorProperty, "Gray-500");
		var memberFocusedBehavior = new EventToCommandBehavior();
		memberFocusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("FocusCommand"));
		memberFocusedBehavior.SetValue(EventToCommandBehavior.EventArgsConverterProperty, FindResource("FocusedEventArgsConverter"));
		memberFocusedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Focused");
		memberComboBox.Behaviors.Add(memberFocusedBehavior);
		var memberUnfocusedBehavior = new EventToCommandBehavior();
		memberUnfocusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("UnFocusCommand"));
		memberUnfocusedBehavior.SetValue(EventToCommandBehavior.EventArgsConverterProperty, FindResource("FocusedEventArgsConverter"));
		memberUnfocusedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Unfocused");
		memberComboBox.Behaviors.Add(memberUnfocusedBehavior);
		memberStack.Children.Add(memberComboBox);
		dependentLabel.SetValue(Label.FontSizeProperty, 14d);
		dependentLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDependentOlderThan12"));
		dependentLabel.SetValue(VisualElement.StyleProperty, FindResource("BodyText-Cramped"));
		dependentLabel.SetBinding(Label.TextProperty, Translate("SecureMessaging_NewMessagePage_DependentDropdownMessage"));
		memberStack.Children.Add(dependentLabel);
		memberLoadable.SetValue(LoadableView.BaseControlProperty, memberStack);
		contentGrid.Children.Add(memberLoadable);

		topicLoadable.SetValue(Grid.RowProperty, 1);
		topicLoadable.SetValue(LoadableView.OverrideHeightProperty, 76d);
		topicStack.SetValue(View.MarginProperty, new Thickness(0, 0, 0, 8));
		topicEntry.SetValue(Element.AutomationIdProperty, "entry_NewMessagePage_Topic");
		topicEntry.SetBinding(BradadexEditor.TitleProperty, Translate("SecureMessaging_NewMessagePage_Topic"));
		topicEntry.SetValue(BradadexEditor.AutoSizeProperty, EditorAutoSizeOption.TextChanges);
		topicEntry.SetDynamicResource(BradadexEditor.EditorStyleProperty, "MessageEditorStyle");
		topicEntry.SetBinding(BradadexEditor.ErrorSourceProperty, new Binding("Topic.Errors"));
		topicEntry.SetBinding(BradadexEditor.IsValidProperty, new Binding("Topic.IsValid"));
		topicEntry.SetValue(BradadexEditor.MaxLengthProperty, 99d);
		topicEntry.SetValue(BradadexEditor.MaximumHeightProperty, 78d);
		topicEntry.SetBinding(BradadexEditor.PlaceholderProperty, Translate("SecureMessaging_Benefits_Question_Placeholder"));
		topicEntry.SetValue(BradadexEditor.ShowCharacterCountProperty, true);
		topicEntry.SetBinding(BradadexEditor.TextProperty, new Binding("Topic.Value"));
		topicEntry.SetValue(BradadexEditor.TitleStyleProperty, FindResource("FormLabel"));
		var topicFocusedBehavior = new EventToCommandBehavior();
		topicFocusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("FocusTopicCommand"));
		topicFocusedBehavior.SetValue(EventToCommandBehavior.EventArgsConverterProperty, FindResource("FocusedEventArgsConverter"));
		topicFocusedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Focused");
		topicEntry.Behaviors.Add(topicFocusedBehavior);
		var topicUnfocusedBehavior = new EventToCommandBehavior();
		topicUnfocusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("UnFocusTopicCommand"));
		topicUnfocusedBehavior.SetValue(EventToCommandBehavior.EventArgsConverterProperty, FindResource("FocusedEventArgsConverter"));
		topicUnfocusedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Unfocused");
		topicEntry.Behaviors.Add(topicUnfocusedBehavior);
		topicStack.Children.Add(topicEntry);
		topicLoadable.SetValue(LoadableView.BaseControlProperty, topicStack);
		contentGrid.Children.Add(topicLoadable);

		messageLoadable.SetValue(Grid.RowProperty, 2);
		messageLoadable.SetValue(LoadableView.OverrideHeightProperty, 140d);
		EditorBox.SetValue(Element.AutomationIdProperty, "entry_NewMessagePage_Message");
		EditorBox.SetBinding(BradadexEditor.TitleProperty, Translate("SecureMessaging_NewMessagePage_Message"));
		EditorBox.SetValue(VisualElement.BackgroundColorProperty, Colors.Transparent);
		EditorBox.SetValue(BradadexEditor.EditorHeightRequestProperty, 78d);
		EditorBox.SetDynamicResource(BradadexEditor.EditorStyleProperty, "MessageEditorStyle");
		EditorBox.SetBinding(BradadexEditor.ErrorSourceProperty, new Binding("Message.Errors"));
		EditorBox.SetBinding(BradadexEditor.IsValidProperty, new Binding("Message.IsValid"));
		EditorBox.SetValue(BradadexEditor.KeyboardProperty, Keyboard.Chat);
		EditorBox.SetValue(BradadexEditor.MaxLengthProperty, 3500d);
		EditorBox.SetBinding(BradadexEditor.PlaceholderProperty, Translate("SecureMessaging_Message_Placeholder"));
		EditorBox.SetBinding(BradadexEditor.TextProperty, new Binding("Message.Value"));
		EditorBox.SetValue(BradadexEditor.TitleStyleProperty, FindResource("FormLabel"));
		var messageFocusedBehavior = new EventToCommandBehavior();
		messageFocusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("FocusMessageCommand"));
		messageFocusedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Focused");
		EditorBox.Behaviors.Add(messageFocusedBehavior);
		var messageUnfocusedBehavior = new EventToCommandBehavior();
		messageUnfocusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("UnFocusMessageCommand"));
		messageUnfocusedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Unfocused");
		EditorBox.Behaviors.Add(messageUnfocusedBehavior);
		messageStack.Children.Add(EditorBox);
		messageLoadable.SetValue(LoadableView.BaseControlProperty, messageStack);
		contentGrid.Children.Add(messageLoadable);

		uploadsGrid.SetValue(Grid.RowProperty, 3);
		uploadsGrid.SetValue(View.MarginProperty, new Thickness(0, 16, 0, 0));
		uploadsGrid.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection(new ColumnDefinition[] { new ColumnDefinition(new GridLength(2, GridUnitType.Star)), new ColumnDefinition(GridLength.Star) }));
		uploadsGrid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition[] { new RowDefinition(new GridLength(1, GridUnitType.Absolute)), new RowDefinition(GridLength.Auto) }));
		uploadsGrid.SetValue(Grid.RowSpacingProperty, 16d);
		uploadsGrid.Triggers.Add(new DataTrigger(typeof(Grid))
		{
			Binding = new Binding("Attachments.Count"),
			Value = "0",
			Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
		});
		separator.SetValue(Grid.RowProperty, 0);
		separator.SetValue(Grid.ColumnProperty, 0);
		separator.SetValue(Grid.ColumnSpanProperty, 2);
		separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "Gray-300");
		separator.SetValue(VisualElement.HeightRequestProperty, 1d);
		uploadsGrid.Children.Add(separator);
		uploadsLabel.SetValue(Grid.RowProperty, 1);
		uploadsLabel.SetValue(Grid.ColumnProperty, 0);
		uploadsLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
		uploadsLabel.SetValue(VisualElement.StyleProperty, FindResource("FormLabel"));
		uploadsLabel.SetBinding(Label.TextProperty, Translate("SecureMessaging_YourUploads"));
		uploadsGrid.Children.Add(uploadsLabel);
		countLabel.SetValue(Grid.RowProperty, 1);
		countLabel.SetValue(Grid.ColumnProperty, 1);
		countLabel.SetValue(Label.FontFamilyProperty, "SourceSansProRegular");
		countLabel.SetValue(Label.FontSizeProperty, 14d);
		countLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Fill);
		countLabel.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.End);
		countLabel.SetDynamicResource(Label.TextColorProperty, "Gray-700");
		countSpan.SetBinding(Span.TextProperty, new Binding("Attachments.Count"));
		countText.Spans.Add(countSpan);
		countOfSpan.SetBinding(Span.TextProperty, Translate("SecureMessaging_CountOf5"));
		countText.Spans.Add(countOfSpan);
		countLabel.SetValue(Label.FormattedTextProperty, countText);
		uploadsGrid.Children.Add(countLabel);
		contentGrid.Children.Add(uploadsGrid);

		attachmentStack.SetValue(Grid.RowProperty, 4);
		attachmentStack.SetValue(View.MarginProperty, new Thickness(0, 5, 0, 0));
		attachmentStack.SetBinding(AttachmentsView.AttachmentsProperty, new Binding("Attachments"));
		attachmentStack.SetValue(AttachmentsView.CanDeleteProperty, true);
		attachmentStack.SetValue(AttachmentsView.CanSaveProperty, false);
		attachmentStack.SetValue(AttachmentsView.ContactUsAutomationIdProperty, "btn_NewMessagePage_AttachmentsView_ContactUs");
		attachmentStack.SetBinding(AttachmentsView.ContactUsTappedCommandProperty, new Binding("OpenContactUsCommand"));
		attachmentStack.SetValue(AttachmentsView.DeleteAttachmentAutomationIdProperty, "btn_NewMessagePage_AttachmentsView_DeleteAttachment");
		attachmentStack.SetBinding(AttachmentsView.DeleteAttachmentTappedCommandProperty, new Binding("DeleteAttachmentCommand"));
		attachmentStack.SetValue(VisualElement.IsVisibleProperty, true);
		contentGrid.Children.Add(attachmentStack);
		scrollView.Content = contentGrid;
		rootGrid.Children.Add(scrollView);

		footer.SetValue(Grid.RowProperty, 1);
		footer.SetBinding(SecureMessagingFooterControl.CanUploadAttachmentsProperty, new Binding("CanUploadAttachments"));
		footer.SetValue(TemplatedView.ControlTemplateProperty, FindResource("DefaultSecureMessagingFooter"));
		footer.SetValue(SecureMessagingFooterControl.DiscardClickedAutomationIdProperty, "btn_NewMessagePage_SecureMessagingFooterControl_Discard");
		footer.SetBinding(SecureMessagingFooterControl.DiscardClickedCommandProperty, new Binding("DiscardMessageClickCommand"));
		footer.SetValue(SecureMessagingFooterControl.IsDraftModeProperty, true);
		footer.SetBinding(SecureMessagingFooterControl.IsMediaPanelOpenProperty, new Binding("ShowMediaPanel"));
		footer.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", converter: (IValueConverter)FindResource("InvertedBoolConverter")));
		footer.SetValue(SecureMessagingFooterControl.UploadClickedAutomationIdProperty, "btn_NewMessagePage_SecureMessagingFooterControl_Upload");
		footer.SetBinding(SecureMessagingFooterControl.UploadClickedCommandProperty, new Binding("OpenMediaPanelCommand"));
		footer.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);
		rootGrid.Children.Add(footer);

		mediaPanel.SetValue(Grid.RowProperty, 2);
		mediaPanel.SetValue(View.MarginProperty, new Thickness(16, 6, 16, 0));
		mediaPanel.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection(new ColumnDefinition[] { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) }));
		mediaPanel.SetValue(Grid.ColumnSpacingProperty, 16d);
		mediaPanel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowMediaPanel"));
		mediaPanel.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition[] { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }));
		pickPhotoCard.SetValue(Element.AutomationIdProperty, "btn_NewMessagePage_MediaCard_PickPhoto");
		pickPhotoCard.SetValue(Grid.RowProperty, 0);
		pickPhotoCard.SetValue(Grid.ColumnProperty, 0);
		pickPhotoCard.SetBinding(MediaCard.ClickCommandProperty, new Binding("PickPhotoCommand"));
		pickPhotoCard.SetValue(MediaCard.IconGlyphProperty, "pick_photo");
		pickPhotoCard.SetBinding(MediaCard.LabelTextProperty, Translate("Common_MediaPhotos"));
		mediaPanel.Children.Add(pickPhotoCard);
		takePhotoCard.SetValue(Element.AutomationIdProperty, "btn_NewMessagePage_MediaCard_TakePhoto");
		takePhotoCard.SetValue(Grid.RowProperty, 0);
		takePhotoCard.SetValue(Grid.ColumnProperty, 1);
		takePhotoCard.SetBinding(MediaCard.ClickCommandProperty, new Binding("TakePhotoCommand"));
		takePhotoCard.SetValue(MediaCard.IconGlyphProperty, "take_photo");
		takePhotoCard.SetBinding(MediaCard.LabelTextProperty, Translate("Common_MediaCamera"));
		mediaPanel.Children.Add(takePhotoCard);
		pickFileCard.SetValue(Element.AutomationIdProperty, "btn_NewMessagePage_MediaCard_PickFile");
		pickFileCard.SetValue(Grid.RowProperty, 0);
		pickFileCard.SetValue(Grid.ColumnProperty, 2);
		pickFileCard.SetBinding(MediaCard.ClickCommandProperty, new Binding("PickFileCommand"));
		pickFileCard.SetValue(MediaCard.IconGlyphProperty, "files");
		pickFileCard.SetBinding(MediaCard.LabelTextProperty, Translate("Common_MediaFiles"));
		mediaPanel.Children.Add(pickFileCard);
		closeMediaPanelButton.SetValue(Element.AutomationIdProperty, "btn_NewMessagePage_CloseMediaPanel");
		closeMediaPanelButton.SetValue(Grid.RowProperty, 1);
		closeMediaPanelButton.SetValue(Grid.ColumnProperty, 1);
		closeMediaPanelButton.SetValue(Grid.ColumnSpanProperty, 2);
		closeMediaPanelButton.SetValue(VisualElement.BackgroundColorProperty, Colors.Transparent);
		closeMediaPanelButton.SetBinding(Button.CommandProperty, new Binding("CloseMediaPanelCommand"));
		closeMediaPanelButton.SetDynamicResource(Button.FontFamilyProperty, "SourceSansPro-SemiBold");
		closeMediaPanelButton.SetValue(Button.FontSizeProperty, 11d);
		closeMediaPanelButton.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
		closeMediaPanelButton.SetBinding(Button.TextProperty, Translate("SecureMessaging_CancelUploadButton"));
		closeMediaPanelButton.SetValue(Button.TextColorProperty, FindResource("Primary"));
		closeMediaPanelButton.SetValue(Button.TextTransformProperty, TextTransform.Uppercase);
		closeMediaPanelButton.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
		mediaPanel.Children.Add(closeMediaPanelButton);
		rootGrid.Children.Add(mediaPanel);

		baseView.Body = rootGrid;
		this.SetValue(ContentPage.ContentProperty, baseView);
	}

	private object FindResource(string key)
	{
		if (this.Resources.TryGetValue(key, out var value))
			return value;
		// Falls back to application-wide resources, such as InvertedBoolConverter and the styles.
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		// A key missing from both dictionaries stops page construction here.
		throw new KeyNotFoundException($"StaticResource not found for key {key}");
	}
}

using System.Windows.Input;
using Bradadex.Member.Mobile.Views.SecureMessage.SubViews;

namespace Bradadex.Member.Mobile.Views;

public partial class SecureMessagingFooterControl : ContentView
{
    /// <summary>
    /// The reply row shows by default. It is hidden only when a consumer binds false to it.
    /// </summary>
    public static readonly BindableProperty IsReplyButtonRowVisibleProperty =
        BindableProperty.Create(nameof(IsReplyButtonRowVisible), typeof(bool), typeof(SecureMessagingFooterControl), 
            true);
    
    public static readonly BindableProperty IsDraftModeProperty = 
        BindableProperty.Create(nameof(IsDraftMode), typeof(bool), typeof(SecureMessagingFooterControl), false);

    /// <summary>
    /// The command properties have no default, so each is null until bound. A button bound to a
    /// null command does nothing when tapped.
    /// </summary>
    public static readonly BindableProperty DiscardClickedCommandProperty =
        BindableProperty.Create(nameof(DiscardClickedCommand), typeof(ICommand), typeof(SecureMessagingFooterControl));

    /// <summary>
    /// No default value is given, so for a bool this falls back to false and upload stays off until
    /// the page turns it on.
    /// </summary>
    public static readonly BindableProperty CanUploadAttachmentsProperty =
        BindableProperty.Create(nameof(CanUploadAttachments), typeof(bool), typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty IsMediaPanelOpenProperty =
        BindableProperty.Create(nameof(IsMediaPanelOpen), typeof(bool), typeof(SecureMessagingFooterControl), false);

    public static readonly BindableProperty UploadClickedCommandProperty = BindableProperty.Create(
        nameof(UploadClickedCommand), typeof(ICommand), typeof(SecureMessagingFooterControl));

    /// <summary>
    /// Any binding by name must use this exact spelling, because nameof makes the registered
    /// property name "UplaodTextIconColor". It has no default value, so the getter returns null
    /// until something sets it.
    /// </summary>
    public static readonly BindableProperty UplaodTextIconColorProperty = BindableProperty.Create(
        nameof(UplaodTextIconColor), typeof(Color), typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty IsSendingMessageProperty = BindableProperty.Create(
        nameof(IsSendingMessage), typeof(bool), typeof(SecureMessagingFooterControl), false);

    public static readonly BindableProperty AreAttachmentsVisibleProperty =
        BindableProperty.Create(nameof(AreAttachmentsVisible), typeof(bool), typeof(SecureMessagingFooterControl), false);

    public static readonly BindableProperty HideAttachmentsClickedCommandProperty =
        BindableProperty.Create(nameof(HideAttachmentsClickedCommand), typeof(ICommand),
            typeof(SecureMessagingFooterControl));

    /// <summary>
    /// Reply starts enabled, the same as the row visibility default. A page that must block replies
    /// has to set false on purpose.
    /// </summary>
    public static readonly BindableProperty IsReplyEnabledProperty =
        BindableProperty.Create(nameof(IsReplyEnabled), typeof(bool), typeof(SecureMessagingFooterControl), true);

    public static readonly BindableProperty ArchiveClickedCommandProperty =
        BindableProperty.Create(nameof(ArchiveClickedCommand), typeof(ICommand), typeof(SecureMessagingFooterControl));

    /// <summary>
    /// Unlike FavoriteGlyph there is no default here, so the archive icon is null until a page
    /// supplies a glyph.
    /// </summary>
    public static readonly BindableProperty ArchiveGlyphProperty =
        BindableProperty.Create(nameof(ArchiveGlyph), typeof(string), typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty FavoriteClickedCommandProperty =
        BindableProperty.Create(nameof(FavoriteClickedCommand), typeof(ICommand), typeof(SecureMessagingFooterControl));

    /// <summary>
    /// This starts as the unselected favourite glyph, so a page that never binds it shows a message
    /// as not favourited.
    /// </summary>
    public static readonly BindableProperty FavoriteGlyphProperty =
        BindableProperty.Create(nameof(FavoriteGlyph), typeof(string), typeof(SecureMessagingFooterControl), NavigationConstants.FavoriteIconUnselected);

    /// <summary>
    /// The default keeps the favourite icon in the app's secondary colour when no colour is bound.
    /// </summary>
    public static readonly BindableProperty FavoriteColorProperty =
        BindableProperty.Create(
            nameof(FavoriteColor), 
            typeof(Color), 
            typeof(SecureMessagingFooterControl), 
			AppStyles.SecondaryColor);
    
    /// <summary>
    /// InitializeComponent must run first so the XAML elements exist before any property bindings
    /// from the parent page are applied to them.
    /// </summary>
    public SecureMessagingFooterControl()
    {
        InitializeComponent();
    }

    public bool IsReplyButtonRowVisible
    {
        get => (bool) GetValue(IsReplyButtonRowVisibleProperty);
        set => SetValue(IsReplyButtonRowVisibleProperty, value);
    }

    public bool IsDraftMode
    {
        get => (bool) GetValue(IsDraftModeProperty);
        set => SetValue(IsDraftModeProperty, value);
    }

    public ICommand DiscardClickedCommand
    {
        get => (ICommand) GetValue(DiscardClickedCommandProperty);
        set => SetValue(DiscardClickedCommandProperty, value);
    }

    public bool CanUploadAttachments
    {
        get => (bool) GetValue(CanUploadAttachmentsProperty);
        set => SetValue(CanUploadAttachmentsProperty, value);
    }

    public bool IsMediaPanelOpen
    {
        get => (bool) GetValue(IsMediaPanelOpenProperty);
        set => SetValue(IsMediaPanelOpenProperty, value);
    }

    public ICommand UploadClickedCommand
    {
        get => (ICommand) GetValue(UploadClickedCommandProperty);
        set => SetValue(UploadClickedCommandProperty, value);
    }

    public Color UplaodTextIconColor
    {
        get => (Color) GetValue(UplaodTextIconColorProperty);
        set => SetValue(UplaodTextIconColorProperty, value);
    }

    /// <summary>
    /// Both this property and UplaodTextIconColor read and write UplaodTextIconColorProperty, so a
    /// value set under either name is seen under the other. There is no separate bindable property
    /// for this name, which means a XAML binding resolves through the misspelled one.
    /// </summary>
    public Color UploadTextIconColor
    {
        get => (Color) GetValue(UplaodTextIconColorProperty);
        set => SetValue(UplaodTextIconColorProperty, value);
    }

    public bool IsSendingMessage
    {
        get => (bool) GetValue(IsSendingMessageProperty);
        set => SetValue(IsSendingMessageProperty, value);
    }

    public ICommand HideAttachmentsClickedCommand
    {
        get => (ICommand) GetValue(HideAttachmentsClickedCommandProperty);
        set => SetValue(HideAttachmentsClickedCommandProperty, value);
    }

    public bool AreAttachmentsVisible
    {
        get => (bool) GetValue(AreAttachmentsVisibleProperty);
        set => SetValue(AreAttachmentsVisibleProperty, value);
    }

    public bool IsReplyEnabled
    {
        get => (bool) GetValue(IsReplyEnabledProperty);
        set => SetValue(IsReplyEnabledProperty, value);
    }

    public ICommand ArchiveClickedCommand
    {
        get => (ICommand) GetValue(ArchiveClickedCommandProperty);
        set => SetValue(ArchiveClickedCommandProperty, value);
    }

    public string ArchiveGlyph
    {
        get => (string) GetValue(ArchiveGlyphProperty);
        set => SetValue(ArchiveGlyphProperty, value);
    }
    
    public ICommand FavoriteClickedCommand
    {
        get => (ICommand) GetValue(FavoriteClickedCommandProperty);
        set => SetValue(FavoriteClickedCommandProperty, value);
    }
    
    public string FavoriteGlyph
    {
        get => (string) GetValue(FavoriteGlyphProperty);
        set => SetValue(FavoriteGlyphProperty, value);
    }
    
    public Color FavoriteColor
    {
        get => (Color) GetValue(FavoriteColorProperty);
        set => SetValue(FavoriteColorProperty, value);
    }
}

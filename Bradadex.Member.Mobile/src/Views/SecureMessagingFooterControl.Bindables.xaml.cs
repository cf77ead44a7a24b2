/*
 * Declares the bindable properties of a secure-messaging footer control: boolean state flags, the
 * commands its buttons invoke, glyph and color values for the favorite, archive and upload
 * visuals, and automation identifiers. Each static BindableProperty field is the key that MAUI
 * uses to store and bind a per-instance value. IsDraftMode, IsMediaPanelOpen and
 * CanUploadAttachments bind two-way, so a value the control sets is written back to the bound
 * source. CanUploadAttachments, IsFavorite and IsArchived register property-changed callbacks,
 * which run on the instance after a new value is stored.
 */
using System.Windows.Input;
using Bradadex.Member.Mobile.Helpers;

namespace Bradadex.Member.Mobile.Views;

public partial class SecureMessagingFooterControl : ContentView
{
    public static readonly BindableProperty AreAttachmentsVisibleProperty = BindableProperty.Create(
        nameof(AreAttachmentsVisible),
        typeof(bool),
        typeof(SecureMessagingFooterControl));

    /// <summary>
    /// TwoWay is the default mode, so a plain binding needs no Mode and still carries changes made
    /// by the control back to the source.
    /// </summary>
    public static readonly BindableProperty IsDraftModeProperty = BindableProperty.Create(
        nameof(IsDraftMode),
        typeof(bool),
        typeof(SecureMessagingFooterControl),
        default(bool?),
        defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty IsMediaPanelOpenProperty = BindableProperty.Create(
        nameof(IsMediaPanelOpen),
        typeof(bool),
        typeof(SecureMessagingFooterControl),
        default(bool?),
        defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty IsReplyEnabledProperty = BindableProperty.Create(
        nameof(IsReplyEnabled),
        typeof(bool),
        typeof(SecureMessagingFooterControl));
        
    /// <summary>
    /// None of the command properties declares a default value, so each button has no command to
    /// run until a consumer sets or binds one.
    /// </summary>
    public static readonly BindableProperty DiscardClickedCommandProperty = BindableProperty.Create(
        nameof(DiscardClickedCommand),
        typeof(ICommand),
        typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty UploadClickedCommandProperty = BindableProperty.Create(
        nameof(UploadClickedCommand),
        typeof(ICommand),
        typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty ReplyClickedCommandProperty = BindableProperty.Create(
        nameof(ReplyClickedCommand),
        typeof(ICommand),
        typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty ViewAttachmentsClickedCommandProperty = BindableProperty.Create(
        nameof(ViewAttachmentsClickedCommand),
        typeof(ICommand),
        typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty HideAttachmentsClickedCommandProperty = BindableProperty.Create(
        nameof(HideAttachmentsClickedCommand),
        typeof(ICommand),
        typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty FavoriteClickedCommandProperty = BindableProperty.Create(
        nameof(FavoriteClickedCommand),
        typeof(ICommand),
        typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty ArchiveClickedCommandProperty = BindableProperty.Create(
        nameof(ArchiveClickedCommand),
        typeof(ICommand),
        typeof(SecureMessagingFooterControl));

    /// <summary>
    /// This property both binds two-way and registers a callback. A value written by the control
    /// therefore reaches the source and also runs CanUploadAttachmentsPropertyChanged.
    /// </summary>
    public static readonly BindableProperty CanUploadAttachmentsProperty = BindableProperty.Create(
        nameof(CanUploadAttachments),
        typeof(bool),
        typeof(SecureMessagingFooterControl),
        default(bool),
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: CanUploadAttachmentsPropertyChanged);

    /// <summary>
    /// The default is computed once, when the class's static fields are initialized, and shared by
    /// every instance. A resource lookup made later does not change it, so a consumer must set or
    /// bind the property to get another color.
    /// </summary>
    public static readonly BindableProperty UplaodTextIconColorProperty = BindableProperty.Create(
        nameof(UplaodTextIconColor),
        typeof(Microsoft.Maui.Graphics.Color),
        typeof(SecureMessagingFooterControl),
        defaultValue: ResourcesHelper.GetValue("Gray-300", Microsoft.Maui.Graphics.Colors.White));

    /// <summary>
    /// The glyph properties default to fixed strings, and these stay in effect on an instance until
    /// it is set or bound.
    /// </summary>
    public static readonly BindableProperty FavoriteGlyphProperty = BindableProperty.Create(
        nameof(FavoriteGlyph),
        typeof(string),
        typeof(SecureMessagingFooterControl),
        defaultValue: "unfavorite");

    public static readonly BindableProperty ArchiveGlyphProperty = BindableProperty.Create(
        nameof(ArchiveGlyph),
        typeof(string),
        typeof(SecureMessagingFooterControl),
        defaultValue: "unarchive");

    /// <summary>
    /// Like the upload color, this default is resolved once at static initialization rather than
    /// per instance.
    /// </summary>
    public static readonly BindableProperty FavoriteColorProperty = BindableProperty.Create(
        nameof(FavoriteColor),
        typeof(Microsoft.Maui.Graphics.Color),
        typeof(SecureMessagingFooterControl),
        defaultValue: ResourcesHelper.GetValue("Gray-600", Microsoft.Maui.Graphics.Colors.White));

    /// <summary>
    /// OneWay carries changes only from the source into the control, so a value the control sets
    /// here is not written back. The callback runs when the stored value changes. With a default of
    /// false, it does not run on an initial binding that also yields false.
    /// </summary>
    public static readonly BindableProperty IsFavoriteProperty = BindableProperty.Create(
        nameof(IsFavorite),
        typeof(bool),
        typeof(SecureMessagingFooterControl),
        defaultValue: default(bool),
        defaultBindingMode: BindingMode.OneWay,
        propertyChanged: UpdateFavGlyphPropertyChanged);

    /// <summary>
    /// This follows the same OneWay-plus-callback pattern as IsFavorite, here with
    /// UpdateArchiveGlyphPropertyChanged.
    /// </summary>
    public static readonly BindableProperty IsArchivedProperty = BindableProperty.Create(
        nameof(IsArchived),
        typeof(bool),
        typeof(SecureMessagingFooterControl),
        defaultValue: default(bool),
        defaultBindingMode: BindingMode.OneWay,
        propertyChanged: UpdateArchiveGlyphPropertyChanged);

    /// <summary>
    /// The automation-id properties declare no default, so each one is unset until a consumer
    /// supplies a string.
    /// </summary>
    public static readonly BindableProperty ArchiveClickedAutomationIdProperty = BindableProperty.Create(
        nameof(ArchiveClickedAutomationId),
        typeof(string),
        typeof(SecureMessagingFooterControl));
         
    public static readonly BindableProperty DiscardClickedAutomationIdProperty = BindableProperty.Create(
        nameof(DiscardClickedAutomationId),
        typeof(string),
        typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty FavoriteClickedAutomationIdProperty = BindableProperty.Create(
        nameof(FavoriteClickedAutomationId),
        typeof(string),
        typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty ReplyClickedAutomationIdProperty = BindableProperty.Create(
        nameof(ReplyClickedAutomationId),
        typeof(string),
        typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty UploadClickedAutomationIdProperty = BindableProperty.Create(
        nameof(UploadClickedAutomationId),
        typeof(string),
        typeof(SecureMessagingFooterControl));

    public static readonly BindableProperty ViewAttachmentsClickedAutomationIdProperty = BindableProperty.Create(
        nameof(ViewAttachmentsClickedAutomationId),
        typeof(string),
        typeof(SecureMessagingFooterControl));
}

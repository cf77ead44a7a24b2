/*
 * Provides a footer view for a secure message screen and exposes its flags, colors, glyph names,
 * commands and automation ids as bindable properties for a parent page to bind. Tap handlers pass
 * reply and view-attachments taps on to the bound commands, and a reply tap also switches the
 * control into draft mode. Static change callbacks derive display values from flags: IsArchived
 * sets ArchiveGlyph, IsFavorite sets FavoriteGlyph and FavoriteColor, and CanUploadAttachments
 * sets UplaodTextIconColor. Each callback overwrites its derived property, so a value bound
 * straight into one of those is replaced when the callback runs.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Resources.Strings.SecureMessaging;

namespace Bradadex.Member.Mobile.Views;

public partial class SecureMessagingFooterControl : ContentView
{
    public bool AreAttachmentsVisible
    {
        get => (bool)GetValue(AreAttachmentsVisibleProperty);
        set => SetValue(AreAttachmentsVisibleProperty, value);
    }

    /// <summary>
    /// Set to true by ReplyTapGestureRecognizer_Tapped after the reply command runs; nothing in
    /// this class sets it back to false.
    /// </summary>
    public bool IsDraftMode
    {
        get => (bool)GetValue(IsDraftModeProperty);
        set => SetValue(IsDraftModeProperty, value);
    }

    public bool IsMediaPanelOpen
    {
        get => (bool)GetValue(IsMediaPanelOpenProperty);
        set => SetValue(IsMediaPanelOpenProperty, value);
    }

    public bool IsReplyEnabled
    {
        get => (bool)GetValue(IsReplyEnabledProperty);
        set => SetValue(IsReplyEnabledProperty, value);
    }

    /// <summary>
    /// Of the command properties, only ReplyClickedCommand and ViewAttachmentsClickedCommand are
    /// invoked from this class, each with a null parameter.
    /// </summary>
    public ICommand DiscardClickedCommand
    {
        get => (ICommand)GetValue(DiscardClickedCommandProperty);
        set => SetValue(DiscardClickedCommandProperty, value);
    }

    public ICommand UploadClickedCommand
    {
        get => (ICommand)GetValue(UploadClickedCommandProperty);
        set => SetValue(UploadClickedCommandProperty, value);
    }

    public ICommand ReplyClickedCommand
    {
        get => (ICommand)GetValue(ReplyClickedCommandProperty);
        set => SetValue(ReplyClickedCommandProperty, value);
    }

    public ICommand ViewAttachmentsClickedCommand
    {
        get => (ICommand)GetValue(ViewAttachmentsClickedCommandProperty);
        set => SetValue(ViewAttachmentsClickedCommandProperty, value);
    }

    /// <summary>
    /// Raised after ViewAttachmentsClickedCommand has run, so subscribers see the command's effects
    /// first; it carries the tap's original event args.
    /// </summary>
    public event EventHandler ViewAttachmentsTappedEvent;

    public ICommand HideAttachmentsClickedCommand
    {
        get => (ICommand)GetValue(HideAttachmentsClickedCommandProperty);
        set => SetValue(HideAttachmentsClickedCommandProperty, value);
    }

    public ICommand FavoriteClickedCommand
    {
        get => (ICommand)GetValue(FavoriteClickedCommandProperty);
        set => SetValue(FavoriteClickedCommandProperty, value);
    }

    public ICommand ArchiveClickedCommand
    {
        get => (ICommand)GetValue(ArchiveClickedCommandProperty);
        set => SetValue(ArchiveClickedCommandProperty, value);
    }

    public bool CanUploadAttachments
    {
        get => (bool)GetValue(CanUploadAttachmentsProperty);
        set => SetValue(CanUploadAttachmentsProperty, value);
    }

    /// <summary>
    /// Derived value: CanUploadAttachmentsPropertyChanged writes the Gray-700 resource when uploads
    /// are allowed and Gray-300 when they are not.
    /// </summary>
    public Color UplaodTextIconColor
    {
        get => (Color)GetValue(UplaodTextIconColorProperty);
        set => SetValue(UplaodTextIconColorProperty, value);
    }

    public string FavoriteGlyph
    {
        get => (string)GetValue(FavoriteGlyphProperty);
        set => SetValue(FavoriteGlyphProperty, value);
    }

    public string ArchiveGlyph
    {
        get => (string)GetValue(ArchiveGlyphProperty);
        set => SetValue(ArchiveGlyphProperty, value);
    }

    public Color FavoriteColor
    {
        get => (Color)GetValue(FavoriteColorProperty);
        set => SetValue(FavoriteColorProperty, value);
    }

    public bool IsFavorite
    {
        get => (bool)GetValue(IsFavoriteProperty);
        set => SetValue(IsFavoriteProperty, value);
    }

    public bool IsArchived
    {
        get => (bool)GetValue(IsArchivedProperty);
        set => SetValue(IsArchivedProperty, value);
    }

    public SecureMessagingFooterControl()
    {
        InitializeComponent();
        ControlTemplate = DefaultTemplate;
        // Sets an initial FavoriteColor from the current IsFavorite value, using the same resource
        // keys as UpdateFavGlyphPropertyChanged, so the color is set before that callback has run.
        FavoriteColor = IsFavorite ? ResourcesHelper.GetValue<Color>("Orange", Colors.White) : ResourcesHelper.GetValue<Color>("Gray-600", Colors.White);
    }

    static void UpdateArchiveGlyphPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (SecureMessagingFooterControl)bindable;
        // IsArchived true gives "archive" and false gives "unarchive"; the callback ignores
        // oldValue and newValue and reads the property from the control instead.
        control.ArchiveGlyph = control.IsArchived ? "archive" : "unarchive";
    }

    static void CanUploadAttachmentsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (SecureMessagingFooterControl)bindable;
        control.UplaodTextIconColor = control.CanUploadAttachments ? ResourcesHelper.GetValue<Color>("Gray-700", Colors.White) : ResourcesHelper.GetValue<Color>("Gray-300", Colors.White);
    }

    static void UpdateFavGlyphPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (SecureMessagingFooterControl)bindable;
        control.FavoriteGlyph = control.IsFavorite ? "favorite" : "unfavorite";
        // Example: IsFavorite true gives the glyph "favorite" with the Orange resource, and false
        // gives "unfavorite" with Gray-600.
        control.FavoriteColor = control.IsFavorite ? ResourcesHelper.GetValue<Color>("Orange", Colors.White) : ResourcesHelper.GetValue<Color>("Gray-600", Colors.White);
    }

    void ReplyTapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        // The null check comes first and short-circuits, so CanExecute is never called on a
        // missing command; IsReplyEnabled is checked last, so CanExecute still runs while replies
        // are disabled.
        if (ReplyClickedCommand != null && ReplyClickedCommand.CanExecute(null) && IsReplyEnabled)
        {
			ReplyClickedCommand.Execute(null);
			// Draft mode is entered only after Execute returns, so if the command throws,
			// IsDraftMode keeps its old value.
			IsDraftMode = true;
		}
    }

    void ViewAttachments_Tapped(object sender, EventArgs e)
    {
		// The command and the event are each null-checked separately, so either can fire without
		// the other being set.
		ViewAttachmentsClickedCommand?.Execute(null);
        ViewAttachmentsTappedEvent?.Invoke(this, e);
	}

    /// <summary>
    /// The automation id properties hold plain strings held in bindable properties; this class only
    /// stores them and reads none of them itself.
    /// </summary>
    public string ArchiveClickedAutomationId
    {
        get => (string)GetValue(ArchiveClickedAutomationIdProperty);
        set => SetValue(ArchiveClickedAutomationIdProperty, value);
    }

    public string DiscardClickedAutomationId
    {
        get => (string)GetValue(DiscardClickedAutomationIdProperty);
        set => SetValue(DiscardClickedAutomationIdProperty, value);
    }

    public string FavoriteClickedAutomationId
    {
        get => (string)GetValue(FavoriteClickedAutomationIdProperty);
        set => SetValue(FavoriteClickedAutomationIdProperty, value);
    }

    public string ReplyClickedAutomationId
    {
        get => (string)GetValue(ReplyClickedAutomationIdProperty);
        set => SetValue(ReplyClickedAutomationIdProperty, value);
    }

    public string UploadClickedAutomationId
    {
        get => (string)GetValue(UploadClickedAutomationIdProperty);
        set => SetValue(UploadClickedAutomationIdProperty, value);
    }

    public string ViewAttachmentsClickedAutomationId
    {
        get => (string)GetValue(ViewAttachmentsClickedAutomationIdProperty);
        set => SetValue(ViewAttachmentsClickedAutomationIdProperty, value);
    }
}

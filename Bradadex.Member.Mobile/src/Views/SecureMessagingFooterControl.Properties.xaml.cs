/*
 * Exposes bindable properties on a secure-messaging footer view so XAML can bind reply-row
 * visibility, sending state and upload icon color; each CLR property wraps GetValue and SetValue
 * on its BindableProperty.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Views;

public partial class SecureMessagingFooterControl : ContentView
{
    /// <summary>
    /// Defaults to true, so the reply row shows until a binding or setter hides it.
    /// </summary>
    public static readonly BindableProperty IsReplyButtonRowVisibleProperty =
        BindableProperty.Create(nameof(IsReplyButtonRowVisible), typeof(bool), typeof(SecureMessagingFooterControl), 
            true);

    /// <summary>
    /// Defaults to false, the not-sending state.
    /// </summary>
    public static readonly BindableProperty IsSendingMessageProperty = BindableProperty.Create(
        nameof(IsSendingMessage), typeof(bool), typeof(SecureMessagingFooterControl), false);

    public bool IsReplyButtonRowVisible
    {
        get => (bool) GetValue(IsReplyButtonRowVisibleProperty);
        set => SetValue(IsReplyButtonRowVisibleProperty, value);
    }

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
}

namespace Bradadex.Member.Mobile.Views;

public partial class SecureMessagingFooterControl
{
    /// <summary>
    /// The footer's own template, set by the constructor and shared as the DefaultSecureMessagingFooter resource
    /// (App.xaml) for pages that set it by key. It builds the footer for the control it is applied to once it is placed
    /// in that control.
    /// </summary>
    public static ControlTemplate DefaultTemplate { get; } = new(() =>
    {
        var holder = new ContentView();
        holder.ParentChanged += (_, _) => holder.Content ??= holder.Parent is SecureMessagingFooterControl root ? (View)new FooterTemplateLoader { root = root }.LoadDataTemplate() : null;
        return holder;
    });
}

namespace Bradadex.Member.Mobile.Messages;

/// <summary>
/// Opens or closes the PCP search panel; a message from the results view model also carries its
/// page data.
/// </summary>
public class PCPSearchViewMessage
{
    public PCPSearchViewMessage(bool isModallyOpen)
    {
        ShowSearchView = isModallyOpen;
    }

    public bool ShowSearchView { get; }

    public object Sender { get; init; }

    public object PageData { get; init; }
}

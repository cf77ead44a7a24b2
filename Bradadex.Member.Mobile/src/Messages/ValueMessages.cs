using CommunityToolkit.Mvvm.Messaging.Messages;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Messages;

/// <summary>
/// The app went to the background or came back to the foreground.
/// </summary>
public class AppWindowStateChangedMessage(AppWindowState value) : ValueChangedMessage<AppWindowState>(value);

/// <summary>
/// True to focus the message editor, false to unfocus it.
/// </summary>
public class SecureMessagingEntryFocusEvent(bool value) : ValueChangedMessage<bool>(value);

/// <summary>
/// Asks the messaging page to play its sending animation.
/// </summary>
public class AnimateLoader(bool value) : ValueChangedMessage<bool>(value);

/// <summary>
/// Names the empty-page template the deductibles view should show.
/// </summary>
public class UpdateDataTemplateMessage(string value) : ValueChangedMessage<string>(value);

public class AddressSelectedMessage(Address address)
{
    public Address Address { get; } = address;
}

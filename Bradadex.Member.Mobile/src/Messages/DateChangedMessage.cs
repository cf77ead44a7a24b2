using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Bradadex.Member.Mobile.Messages;

/// <summary>
/// A date picked in a popup date picker differs from the one it opened with.
/// </summary>
public class DateChangedMessage(DateChangedEventArgs value) : ValueChangedMessage<DateChangedEventArgs>(value);

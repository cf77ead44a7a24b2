/*
 * Passes every IMessengerWrapper call straight through to WeakReferenceMessenger.Default, so all
 * instances of the wrapper share one messenger and one set of registrations.
 */
using CommunityToolkit.Mvvm.Messaging;

namespace Bradadex.Member.Mobile.Messages;

/// <summary>
/// IMessengerWrapper over the app-wide WeakReferenceMessenger, so recipients are held weakly and
/// need not unregister to be collected.
/// </summary>
public class MessengerWrapper : IMessengerWrapper
{
    /// <summary>
    /// Default is a process-wide instance, so a message sent through any wrapper reaches recipients
    /// registered through any other.
    /// </summary>
    private readonly IMessenger _messenger = WeakReferenceMessenger.Default;

    /// <summary>
    /// A token registration receives only messages sent with an equal token through the token
    /// overload of Send.
    /// </summary>
    public void Register<TMessage, TToken>(IRecipient<TMessage> recipient, TToken token) where TMessage : class where TToken : IEquatable<TToken>
        => _messenger.Register(recipient, token);

    public void Register<TMessage>(object recipient, MessageHandler<object, TMessage> handler) where TMessage : class
        => _messenger.Register(recipient, handler);

    public void Register<TMessage>(IRecipient<TMessage> recipient) where TMessage : class
        => _messenger.Register(recipient);

    public void RegisterAll(object recipient) => _messenger.RegisterAll(recipient);

    public bool IsRegistered<TMessage>(object recipient) where TMessage : class
        => _messenger.IsRegistered<TMessage>(recipient);

    /// <summary>
    /// Returns the same message object, so a request-style message can be read after its recipients
    /// have filled it.
    /// </summary>
    public TMessage Send<TMessage>(TMessage message) where TMessage : class
        => _messenger.Send(message);

    public void Send<TMessage, TToken>(TMessage message, TToken token) where TMessage : class where TToken : IEquatable<TToken>
        => _messenger.Send(message, token);

    public void Unregister<TMessage>(object recipient) where TMessage : class
        => _messenger.Unregister<TMessage>(recipient);

    public void Unregister<TMessage>(IRecipient<TMessage> recipient) where TMessage : class
        => _messenger.Unregister<TMessage>(recipient);

    public void UnregisterAll(object recipient) => _messenger.UnregisterAll(recipient);
}

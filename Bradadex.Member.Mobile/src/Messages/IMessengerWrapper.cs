/*
 * Declares an injectable wrapper over the CommunityToolkit.Mvvm messenger, covering register,
 * check, send and unregister calls, each plain or scoped by an equatable token.
 */
using CommunityToolkit.Mvvm.Messaging;

namespace Bradadex.Member.Mobile.Messages;

public interface IMessengerWrapper
{
    /// <summary>
    /// With a token, the recipient gets only messages sent with an equal token.
    /// </summary>
    void Register<TMessage, TToken>(IRecipient<TMessage> recipient, TToken token) where TMessage : class where TToken : IEquatable<TToken>;

    void Register<TMessage>(object recipient,
        MessageHandler<object, TMessage> handler)
        where TMessage : class;

    void Register<TMessage>(IRecipient<TMessage> recipient) where TMessage : class;

    void RegisterAll(object recipient);

    bool IsRegistered<TMessage>(object recipient) where TMessage : class;

    /// <summary>
    /// Returns the same message it was given, so a caller can read a reply that recipients set on
    /// it.
    /// </summary>
    TMessage Send<TMessage>(TMessage message) where TMessage : class;

    void Send<TMessage, TToken>(TMessage message, TToken token) where TMessage : class where TToken : IEquatable<TToken>;

    void Unregister<TMessage>(object recipient) where TMessage : class;

    void Unregister<TMessage>(IRecipient<TMessage> recipient) where TMessage : class;

    void UnregisterAll(object recipient);
}

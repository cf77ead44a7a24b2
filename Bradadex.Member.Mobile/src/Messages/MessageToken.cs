namespace Bradadex.Member.Mobile.Messages;

/// <summary>
/// Base of messenger tokens identified by their type alone: any two tokens of the same type are
/// equal.
/// </summary>
public abstract class MessageToken<TToken> : IEquatable<TToken> where TToken : MessageToken<TToken>
{
    public bool Equals(TToken other) => other is not null && other.GetType() == GetType();

    public override bool Equals(object obj) => obj is TToken other && Equals(other);

    public override int GetHashCode() => GetType().GetHashCode();
}

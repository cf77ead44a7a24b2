namespace Maui.Skeleton.Animations;

/// <summary>
/// The supported list of animation types.
/// </summary>
public enum AnimationTypes
{
    /// <summary>
    /// Do not show any animations.
    /// </summary>
    None,

    /// <summary>
    /// Fade in and out.
    /// </summary>
    Fade
}

/// <summary>
/// The base interface for all animations.
/// </summary>
public interface IAnimation
{
    /// <summary>
    /// Start the animation.
    /// </summary>
    /// <param name="bindable">The object to animate.</param>
    public void Start(BindableObject bindable);

    /// <summary>
    /// Stop the animation.
    /// </summary>
    /// <param name="bindable">The object to animate.</param>
    public void Stop(BindableObject bindable);
}

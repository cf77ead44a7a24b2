// Stands in for the Maui.Skeleton package's DefaultAnimation markup extension ({sk:DefaultAnimation Source=Fade}).
using Maui.Skeleton.Animations;

namespace Maui.Skeleton;

/// <summary>
/// Gives the skeleton animation of the chosen type; None gives no animation.
/// </summary>
[AcceptEmptyServiceProvider]
public class DefaultAnimationExtension : IMarkupExtension<IAnimation>
{
    public AnimationTypes Source { get; set; }

    public IAnimation ProvideValue(IServiceProvider serviceProvider) => Source == AnimationTypes.Fade ? new FadeAnimation() : null;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}

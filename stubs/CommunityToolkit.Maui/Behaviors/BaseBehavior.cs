// Stand-in for the CommunityToolkit.Maui package (not served here): the base of the toolkit behaviours. It keeps
// the attached view and, unless the behaviour was given its own, follows the view's BindingContext so that
// bindings on the behaviour resolve like the view's.
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Behaviors;

public abstract class BaseBehavior<TView> : Behavior<TView> where TView : VisualElement
{
	bool followsViewBindingContext;

	protected TView? View { get; private set; }

	protected override void OnAttachedTo(TView bindable)
	{
		base.OnAttachedTo(bindable);
		View = bindable;

		if (!IsSet(BindingContextProperty))
		{
			SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: bindable));
			followsViewBindingContext = true;
		}
	}

	protected override void OnDetachingFrom(TView bindable)
	{
		if (followsViewBindingContext)
		{
			RemoveBinding(BindingContextProperty);
			BindingContext = null;
			followsViewBindingContext = false;
		}

		View = null;
		base.OnDetachingFrom(bindable);
	}
}

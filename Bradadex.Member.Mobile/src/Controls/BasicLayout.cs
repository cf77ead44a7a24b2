/*
 * Forwards MAUI layout passes to overridable methods on the layout itself. The layout creates a
 * BasicLayoutManager bound to itself, and that manager's Measure and ArrangeChildren call back
 * into MeasureChildren and LayoutChildren. Only the first child takes part, and any others are
 * neither measured nor arranged.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Disposables;
using Microsoft.Maui.Layouts;

namespace Bradadex.Member.Mobile.Controls;

[SuppressMessage("Critical Code Smell", "S4027:Exceptions should provide standard constructors", Justification = "<Pending>")]
public abstract class BasicLayout : Layout, IBasicLayout
{
    /// <summary>
    /// Holds subscriptions that derived layouts register.
    /// </summary>
    protected readonly CompositeDisposable Disposables = new();

    protected override ILayoutManager CreateLayoutManager() =>
        new BasicLayoutManager(this);

    public virtual Size MeasureChildren(double widthConstraint, double heightConstraint)
    {
        // Padding is added on top of the child's size, so the child is offered the
        // full constraints and the result can exceed them. With no child this returns just the
        // padding thickness.
        var size = Children.FirstOrDefault()?.Measure(widthConstraint, heightConstraint) ?? Size.Zero;

        return new Size(
            size.Width + Padding.HorizontalThickness,
            size.Height + Padding.VerticalThickness);
    }

    public virtual void LayoutChildren(double x, double y, double width, double height)
    {
        var bounds = new Rect(x, y, width, height);

        // The child gets the bounds shrunk by the padding. For example, bounds (0,0,100,50) with
        // padding 10 on every side give the child (10,10,80,30).
        Children.FirstOrDefault()?.Arrange(new(bounds.Location.X + Padding.Left, bounds.Location.Y + Padding.Top, bounds.Size.Width - Padding.HorizontalThickness, bounds.Size.Height - Padding.VerticalThickness));
    }
}

public class BasicLayoutManager(IBasicLayout layout) : LayoutManager(layout)
{
    public override Size ArrangeChildren(Rect bounds)
    {
        layout.LayoutChildren(bounds.X, bounds.Y, bounds.Width, bounds.Height);
        // Reports the whole bounds as used, whatever size the child took.
        return new Size(bounds.Width, bounds.Height);
    }

    public override Size Measure(double widthConstraint, double heightConstraint) =>
        layout.MeasureChildren(widthConstraint, heightConstraint);
}

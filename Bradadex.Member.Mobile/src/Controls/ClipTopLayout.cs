using Microsoft.Maui.Layouts;

namespace Bradadex.Member.Mobile.Controls;

public class ClipTopLayout : Layout
{
    protected override ILayoutManager CreateLayoutManager()
    {
        return new ClipTopLayoutManager(this);
    }
}

public class ClipTopLayoutManager : ILayoutManager
{
    private readonly ClipTopLayout layout;
    
    public ClipTopLayoutManager(ClipTopLayout layout)
    {
        this.layout = layout;
    }
    
    public Size ArrangeChildren(Rect bounds)
    {
        // Arrange children starting from the bottom and moving up
        // This creates the effect of content being clipped from the top
        var children = layout.Children.Reverse();
        
        var containerWidth = bounds.Width;
        var containerHeight = bounds.Height;
        var containerY = bounds.Y;
        var containerX = bounds.X;
        
        // Start from the bottom
        var currentY = containerY + containerHeight;
        
        // Children are visited last-first, so the last child sits on the bottom edge and earlier
        // children stack above it.
        foreach (var child in children)
        {
            // Measure the child
            var idealSize = child.Measure(containerWidth, double.PositiveInfinity);
            // Height comes from an unbounded measure, so each child keeps its full height instead
            // of being squeezed into the container.
            var childHeight = idealSize.Height;
            
            // Move up by the child's height
            currentY -= childHeight;
            
            // Arrange the child - it will be clipped if it goes above the container
            var childBounds = new Rect(containerX, currentY, containerWidth, childHeight);
            // Once the stack is taller than the bounds, currentY falls below bounds.Y and the top
            // children are placed partly or fully above the container.
            child.Arrange(childBounds);
        }
        
        // Reports only the given bounds, even when the content extends higher.
        return new Size(containerWidth, containerHeight);
    }
    
    public Size Measure(double widthConstraint, double heightConstraint)
    {
        double maxWidth = 0;
        // With no children, the measured size is 0 by 0.
        double totalHeight = 0;
        
        // Measure all children to get total content size
        foreach (var child in layout.Children)
        {
            var size = child.Measure(widthConstraint, heightConstraint);
            maxWidth = size.Width > maxWidth ? size.Width : maxWidth;
            totalHeight += size.Height;
        }
        
        // Return the measured size, allowing content to be taller than the container
        return new Size(maxWidth, totalHeight);
    }
}

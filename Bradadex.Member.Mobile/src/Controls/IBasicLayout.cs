/*
 * Declares a layout contract on top of the MAUI layout interface that splits measuring children
 * from arranging them.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace Bradadex.Member.Mobile.Controls;

public interface IBasicLayout : Microsoft.Maui.ILayout
{
    Size MeasureChildren(double widthConstraint, double heightConstraint);

    void LayoutChildren(double x, double y, double width, double height);
}

/*
 * Walks up the Parent chain from an element to the nearest element of a requested type.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Helpers;

public static class VisualTreeHelper
{
    public static T? FindParentPage<T>( this Element view ) where T : Page
    {
        return view.FindParentElement<T>();
    }

    public static T? FindParentElement<T>( this Element view ) where T : Element
    {
        // The start element itself can match. A null Parent ends the search with null.
        if(view is T element)
            return element;

        return view.Parent == null ? null : VisualTreeHelper.FindParentElement<T>(view.Parent);
    }
}

/*
 * Builds a column of ItemCount grey rounded placeholder rows, each 80 units tall, that is visible
 * exactly while the inherited binding context reports IsLoading. The constructor binds visibility
 * and builds the default single row; any later change to ItemCount rebuilds the whole column from
 * scratch.
 */
using Microsoft.Maui.Controls.Shapes;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// ItemCount shimmer rows standing in for a list while the binding context's IsLoading is true;
/// hidden otherwise.
/// </summary>
public class LoadableItemsView : VerticalStackLayout
{
    const double RowHeight = 80;

    public static readonly BindableProperty ItemCountProperty =
        BindableProperty.Create(nameof(ItemCount), typeof(int), typeof(LoadableItemsView), 1, propertyChanged: (b, o, n) => ((LoadableItemsView)b).BuildRows());

    public LoadableItemsView()
    {
        Spacing = 16;
        Padding = new Thickness(20, 20, 20, 0);
        SetBinding(IsVisibleProperty, new Binding("IsLoading"));
        BuildRows();
    }

    public int ItemCount
    {
        get => (int)GetValue(ItemCountProperty);
        set => SetValue(ItemCountProperty, value);
    }

    void BuildRows()
    {
        // Clearing first keeps the row count equal to ItemCount after every change; a zero or
        // negative count leaves the column empty.
        Children.Clear();
        for (var i = 0; i < ItemCount; i++)
        {
            var row = new Border { HeightRequest = RowHeight, StrokeThickness = 0, StrokeShape = new RoundRectangle { CornerRadius = 8 } };
            row.SetDynamicResource(BackgroundColorProperty, "Shimmer-Grey");
            Children.Add(row);
        }
    }
}

/*
 * A vendor card view that adds no code of its own to BaseVendorCard beyond building its XAML
 * layout.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Views;

public partial class VendorCard : BaseVendorCard
{
    public VendorCard()
    {
        // Builds the elements declared in the paired XAML; named elements stay unset until this
        // runs.
        InitializeComponent();
    }

}

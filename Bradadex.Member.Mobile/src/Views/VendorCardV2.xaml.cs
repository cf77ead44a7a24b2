/*
 * Declares a view deriving from BaseVendorCard whose constructor only builds its XAML-declared
 * layout.
 */
namespace Bradadex.Member.Mobile.Views;

public partial class VendorCardV2 : BaseVendorCard
{
    public VendorCardV2()
    {
        InitializeComponent();
    }
}

/*
 * Displays the dental layout, with its data bindings drawn from a view model passed in by the
 * caller.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views
{
    public partial class DentalView : ContentView
    {
        #region - - - - - - Constructors - - - - - -

        public DentalView(DentalViewModel viewModel)
        {
            InitializeComponent();

            // Bindings in the XAML resolve against this view model, which child elements inherit
            // as their binding context.
            BindingContext = viewModel;
        }
        #endregion Constructors

    }
}

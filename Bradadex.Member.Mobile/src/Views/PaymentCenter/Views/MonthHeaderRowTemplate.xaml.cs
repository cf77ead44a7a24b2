/*
 * Content view whose layout comes from its paired XAML markup.
 */
namespace Bradadex.Member.Mobile.Views.PaymentCenter.Views
{
    public partial class MonthHeaderRowTemplate : ContentView
    {
        public MonthHeaderRowTemplate()
        {
            // Builds the XAML-defined layout; the view is empty until this runs.
            InitializeComponent();
        }
    }
}

/*
 * Page code-behind that receives its view model through the constructor and uses it as the page's
 * binding source.
 */
using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.Pharmacy
{
    public partial class MyMedicationHistoryPage : FadePage
    {
        public MyMedicationHistoryPage(MyMedicationHistoryViewModel viewModel)
        {
            // Assigned before InitializeComponent so XAML bindings find the view model as soon as
            // the elements are created.
            BindingContext = viewModel;
            InitializeComponent();
        }
    }
}

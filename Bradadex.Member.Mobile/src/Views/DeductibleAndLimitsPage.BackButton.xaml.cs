/*
 * Handles the hardware back button by running the view model's back command on the main thread and
 * always reporting the press as handled.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views
{
    public partial class DeductibleAndLimitsPage : FadePage
    {
        protected override bool OnBackButtonPressed()
        {
            if (MainThread.IsMainThread)
                ViewModel?.BackCommand.Execute(null);
            else
                MainThread.BeginInvokeOnMainThread(() => ViewModel?.BackCommand.Execute(null));

            // Returning true cancels the platform's default back navigation, so leaving the page
            // is left to the back command.
            return true;
        }
    }
}

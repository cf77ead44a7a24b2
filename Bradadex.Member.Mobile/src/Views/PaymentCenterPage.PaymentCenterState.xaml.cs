/*
 * Declares a sealed, private nested partial class inside PaymentCenterPage with an empty
 * constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Shared;

namespace Bradadex.Member.Mobile.Views;

public partial class PaymentCenterPage : FadePage
{
    private sealed partial class PaymentCenterState
    {
        /// <summary>
        /// Takes no arguments and performs no setup of its own.
        /// </summary>
        public PaymentCenterState()
        {
        }
    }
}

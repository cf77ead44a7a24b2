/*
 * Code-behind for a BaseView-derived view that only loads its XAML-declared layout when
 * constructed.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using static System.Net.WebRequestMethods;

namespace Bradadex.Member.Mobile.Views
{
  public partial class PhoneNumberVerificationPopup : BaseView
  {
 
    #region Lifecycle
    public PhoneNumberVerificationPopup()
    {
      
      // Builds the controls from the paired XAML; named elements stay null until this returns.
      InitializeComponent();
    }

    #endregion
  }
}

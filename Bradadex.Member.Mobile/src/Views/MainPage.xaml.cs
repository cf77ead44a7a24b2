/*
 * Code-behind for the main page, a FadePage; its constructor only builds the XAML-defined layout.
 */
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class MainPage : FadePage
{
    public MainPage()
    {
        InitializeComponent();
    }
}

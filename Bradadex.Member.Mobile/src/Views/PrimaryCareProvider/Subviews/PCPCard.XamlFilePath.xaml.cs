using System.Windows.Input;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider.Subviews;

[XamlFilePath("Views\\PrimaryCareProvider\\Subviews\\PCPCard.xaml")]
public partial class PCPCard : ContentView
{
}

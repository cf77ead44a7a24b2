using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Common;
using Microsoft.Extensions.Logging;

namespace Bradadex.Member.Mobile.Controls;

public partial class DrugSearchControl : Grid
{
}

using System.Windows.Input;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Controls;

public partial class DrugSearchControl : Grid
{
}

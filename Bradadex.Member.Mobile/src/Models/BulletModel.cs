using System.Collections.ObjectModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A headed group of bullet lines.
/// </summary>
public class BulletModel
{
    public LocalizedString Header { get; set; }

    public ObservableCollection<BulletTextModel> BulletText { get; set; }
}

public class BulletTextModel
{
    public LocalizedString Text { get; set; }
}

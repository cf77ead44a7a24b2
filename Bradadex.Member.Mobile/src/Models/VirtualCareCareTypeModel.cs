using System.Collections.ObjectModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// Base of the care type and vendor detail models; each subclass fills these in its constructor.
/// </summary>
public abstract class VirtualCareCareTypeModel
{
    public VirtualCareType VirtualCareType { get; set; }

    public LocalizedString CareType { get; set; }

    public string CareTypeImage { get; set; }

    public LocalizedString AvgResponseTimeText { get; set; }

    public LocalizedString SubHeaderText { get; set; }

    public LocalizedString PillText { get; set; }

    public LocalizedString ConnectText { get; set; }

    public LocalizedString ButtonText { get; set; }

    public LocalizedString SecondaryButtonText { get; set; }

    public ObservableCollection<BulletModel> BulletPoints { get; set; }
}

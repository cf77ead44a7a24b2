using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels.IdCard;

/// <summary>
/// One ID card image, full screen (query "IdCardImageSource").
/// </summary>
public partial class IdCardFullScreenViewModel : ViewModelBase
{
    [ObservableProperty]
    private ImageSource _idCardImageSource;

    public IdCardFullScreenViewModel(ICommunicationService communicationService, ITestableLogger<IdCardFullScreenViewModel> logger, INavigationService navigationService)
        : base(communicationService, logger, navigationService)
    {
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("IdCardImageSource", out var value))
            IdCardImageSource = value as ImageSource;
    }
}

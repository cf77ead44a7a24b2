namespace Bradadex.Member.Mobile.Services.Authentication;

/// <summary>
/// Options bound from the "AzureB2C" section of the embedded appsettings. Hostname may carry a
/// port; pages compose https://{Hostname}/{Tenant}/oauth2/v2.0/authorize?p={policy}.
/// </summary>
public class B2CConstantsModel
{
    public string Hostname { get; set; }
    public string Tenant { get; set; }
    public string ClientID { get; set; }
    public string PolicySignIn { get; set; }
    public string RedirectUri { get; set; }
    public string PolicyEditProfile { get; set; }
    public string PolicyEditProfileMFA { get; set; }
    public string PolicyUpdateEmail { get; set; }
    public string PolicyUpdatePassword { get; set; }
}

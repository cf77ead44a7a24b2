/*
 * Lists the email preference categories available to members.
 */
namespace Bradadex.Member.Mobile.ViewModels.Members;

public enum EmailPreferencesOption
{
    YourCareManagement,
    EducationResources,
    EventsPromotions,
    ProvideFeedback
}

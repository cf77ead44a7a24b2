/*
 * Care kinds followed by named providers, numbered from UrgentCare (0) to
 * CorporateLactationServices (17); reordering members changes their numeric values.
 */
namespace Bradadex.Member.Mobile.Models;

public enum VirtualCareType
{
    UrgentCare,
	EverydayCare,
	PediatricAdolescentCare,
	BehavioralHealthCare,
	NutritionAndDiet,
	PregnancyDoulaSupport,
    MenopauseCare,
    ArrayHealth,
    Charlie,
    Ophelia,
    AptiHealth,
	Valera,
	BraveHealth,
	Amwell,
    Galileo,
    Mae,
    Sytanix,
    CorporateLactationServices,
}

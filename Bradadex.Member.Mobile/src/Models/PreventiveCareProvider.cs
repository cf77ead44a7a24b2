/*
 * A preventive care provider's name and contact number for display.
 */
namespace Bradadex.Member.Mobile.Models;

public class PreventiveCareProvider
{
    public string FullName { get; set; }

    public string ContactNumber { get; set; }
}

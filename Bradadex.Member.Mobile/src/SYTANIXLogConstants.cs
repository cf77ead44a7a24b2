/*
 * Log category and key strings; every member except SYTANIXCategory and MPI takes nameof its own
 * identifier.
 */
namespace Bradadex.Member.Mobile;

public static class SYTANIXLogConstants
{
	public const string SYTANIXCategory = "SYTANIX";
    public const string Email = nameof(Email);
    /// <summary>
    /// MPI holds Mpi in mixed case, so the key is not spelled like the member.
    /// </summary>
    public const string MPI = "Mpi";
    public const string PhoneNumber = nameof(PhoneNumber);
    public const string OpenVirtualCare = nameof(OpenVirtualCare);
    public const string VirtualCareResponse = nameof(VirtualCareResponse);
    public const string OpenAllVisits = nameof(OpenAllVisits);
    public const string AllVisitsResponse = nameof(AllVisitsResponse);
    public const string ResponseType = nameof(ResponseType);
    public const string ErrorType = nameof(ErrorType);
    public const string Message = nameof(Message);
}

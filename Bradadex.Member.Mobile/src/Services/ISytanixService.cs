/*
 * Opens virtual care or the list of all visits. Both calls return void, so results arrive only
 * through the async handler, which receives a response type, an error type and a message.
 */
namespace Bradadex.Member.Mobile.Services;

public delegate Task SytanixResponseHandler(SYTANIXResponseType responseType, SYTANIXErrorType errorType, string message);

public interface ISytanixService
{
    void OpenVirtualCare(string mpi, string phoneNumber, string email, SytanixResponseHandler responseHandler);
    void OpenAllVisits(string mpi, SytanixResponseHandler responseHandler);
}

/*
 * Supplies the customer care phone number as a string fetched asynchronously.
 */
namespace Bradadex.Member.Mobile.Services.Data;

public interface ICustomerCareService
{
    Task<string> GetCustomerCarePhoneNumberAsync();
}

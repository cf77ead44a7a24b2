using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;

public interface ICommunicationService
{
    /// <summary>
    /// Method to make a phone call to a provided number
    /// </summary>
    /// <param name="number">The phone number to call</param>
    /// <returns>Bool value where true if the phone call action is successful, otherwise false</returns>
    public bool MakePhoneCall(string number);

    /// <summary>
    /// Method to send email
    /// </summary>
    /// <param name="emailAddress">A comma-separated list of destination email addresses</param>
    /// <returns>Bool value where true if the email has been composed and not cancelled, otherwise false</returns>
    public Task<bool> SendEmail(string emailAddress);

    /// <summary>
    /// Method to send sms
    /// </summary>
    /// <param name="messageText">Text to be sent</param>
    /// <param name="recipient">The recipient phone number</param>
    /// <returns>Bool value where true if the mail has been composed and not cancelled, otherwise false</returns>
    public Task<bool> SendSms(string messageText, string recipient);

    /// <summary>
    /// Share out content using the devices native share API
    /// </summary>
    /// <param name="title">Title of the content</param>
    /// <param name="files">Paths of the files on the device</param>
    public Task ShareContentToShareSheet(string title, IEnumerable<string> files);
    
    /// <summary>
    /// Opens driving directions to the recorded address
    /// </summary>
    /// <param name="address">Address text from the phr</param>
    /// <exception cref="InvalidOperationException"></exception>
    /// <exception cref="PlatformNotSupportedException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    Task OpenDirectionsAsync(string address);

    /// <summary>
    /// Open a valid Uri with default platform handler
    /// </summary>
    /// <param name="uri">Fully qualified uniform resource identifier</param>
    /// <exception cref="InvalidOperationException"></exception>
    /// <exception cref="PlatformNotSupportedException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    Task<bool> OpenAsync(string uri);
}

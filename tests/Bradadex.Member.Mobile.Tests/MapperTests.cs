/*
 * Builds one AutoMapper configuration from every profile in the app assembly, checks that all maps
 * are complete, and then maps portal API objects to app models and back, asserting field by field.
 * Plan flags are worked out during mapping from the plan's category, benefit category, eligibility
 * status and end date. The other tests cover thread lists, messages with attachments, outgoing
 * message bodies, statement summaries, payment history and profile data.
 */
using AutoMapper;
using Bradadex.Member.Mobile.Mappers;
using Api = Bradadex.Member.Mobile.Abstractions.MemberPortalModels;

namespace Bradadex.Member.Mobile.Tests;

// Inside the namespace, so that it is found before the App class of Bradadex.Member.Mobile.
using App = Bradadex.Member.Mobile.Models;

public class MapperTests
{
    // The app registers its profiles with AddAutoMapper(typeof(MauiProgram)), i.e. every profile
    // of the app's assembly.
    static readonly MapperConfiguration Configuration = new(cfg => cfg.AddMaps(typeof(ThreadsProfile).Assembly));
    /// <summary>
    /// Shared by every test in the class.
    /// </summary>
    static readonly IMapper Mapper = Configuration.CreateMapper();

    [Fact]
    public void ConfigurationIsValid()
    {
        // Throws if any destination member of any map is neither mapped nor ignored, so a new
        // model property without a mapping fails here before any map is used.
        Configuration.AssertConfigurationIsValid();
    }

    [Theory] // Medicare by the benefit category (Medicaid's MCD is not); vision management in the plan's current year
    [InlineData("Medical", "M015", "Active", 0, true, false)]
    [InlineData("Medical", "MCD", "Active", 0, false, false)]
    [InlineData("Vision", "V300", "Active", 0, false, true)]
    [InlineData("Vision", "V300", "Inactive", 0, false, false)]
    [InlineData("Vision", "V300", "Active", -1, false, false)]
    public void PlanFlagsComeFromThePortalsPlanData(string category, string bcat, string status, int endYears, bool medicare, bool manageable)
    {
        // Only the four fields the flags depend on are set. An endYears of 0 gives an end date of
        // tomorrow, which is still in force; -1 gives a date a year back plus a day, already past,
        // and that turns the vision flag off even for an Active plan.
        var plan = Mapper.Map<App.MemberPlan>(new Api.MemberPlan
        {
            ProductCatDesc = category, Bcat = bcat, EligibilityStatus = status, PlanEndDate = DateTimeOffset.Now.AddYears(endYears).AddDays(1)
        });

        // Both flags are compared as one tuple, so a failure shows the pair.
        Assert.Equal((medicare, manageable), (plan.IsMedicarePlan, plan.CanVisionPlanBeManaged));
    }

    [Theory] // commercial dental by the dental category (D and a digit); Rosa's Nations dental (DN15) is not
    [InlineData("Dental", "D200", true)]
    [InlineData("Dental", "DN15", false)]
    [InlineData("Medical", "D200", false)]
    public void CommercialDentalComesFromTheDentalCategory(string category, string bcat, bool commercial) =>
        Assert.Equal(commercial, Mapper.Map<App.MemberPlan>(new Api.MemberPlan { ProductCatDesc = category, Bcat = bcat }).IsCommercialDental);

    [Fact]
    public void InboxThreadsMapWithStatusAndThreads()
    {
        var lastMessage = new DateTimeOffset(2024, 5, 1, 9, 30, 0, TimeSpan.Zero);
        // Status NotFound and IsSuccessful false sit beside filled Data, so the map must carry the
        // status and still map the threads.
        var response = new Api.BradadexResult_getThreadsResult
        {
            Status = Api.BradadexResult_getThreadsResultStatus.NotFound,
            IsSuccessful = false,
            Data = new Api.GetThreadsResult
            {
                Threads = new Api.ThreadPaginationDto
                {
                    Values =
                    [
                        new Api.ThreadDto
                        {
                            Id = "t1", Topic = "Claims", RegardingMpi = "mpi-1", LastMessageDate = lastMessage,
                            HasNewMessage = true, IsFavorite = false, IsArchived = false
                        }
                    ]
                }
            }
        };

        var result = Mapper.Map<App.ThreadResult>(response);

        Assert.Equal(App.ThreadResultStatus.NotFound, result.Status);
        var thread = Assert.Single(result.Data.Threads.Values);
        Assert.Equal(("t1", "Claims", "mpi-1", lastMessage, true), (thread.Id, thread.Topic, thread.RegardingMpi, thread.LastMessageDate, thread.HasNewMessage));
        // IsBulkSelected has no portal source and starts false on every mapped thread.
        Assert.False(thread.IsBulkSelected);
    }

    [Fact]
    public void ThreadMessagesMapWithAttachmentsAndAlerts()
    {
        var response = new Api.BradadexResult_getThreadMessagesResult
        {
            Data = new Api.GetThreadMessagesResult
            {
                Threads = new Api.MessageThreadDto
                {
                    Topic = "Billing", RegardingMpi = "mpi-2", HasNewMessage = true, MessageAlerts = ["InactiveThread"],
                    Messages =
                    [
                        new Api.MessagesDto
                        {
                            Id = "m1", IsFromUser = true, MessageBody = "Hello",
                            Attachments = [new Api.AttachmentsDto { Id = "a1", Name = "bill.pdf", File = [1, 2], Status = "Malware" }]
                        }
                    ]
                }
            }
        };

        var thread = Mapper.Map<App.ThreadMessagesResult>(response).Data.Threads;

        Assert.Equal(("Billing", "mpi-2", true), (thread.Topic, thread.RegardingMpi, thread.HasNewMessage));
        Assert.Equal(["InactiveThread"], thread.MessageAlerts);
        var message = Assert.Single(thread.Messages);
        Assert.Equal(("m1", true, "Hello"), (message.Id, message.IsFromUser, message.MessageBody));
        // The portal's Attachments list becomes the app's AllAttachments.
        var attachment = Assert.Single(message.AllAttachments);
        Assert.Equal("bill.pdf", attachment.Name);
        Assert.Equal(new byte[] { 1, 2 }, attachment.File);
        // The status string Malware becomes the AttachmentState member of the same name.
        Assert.Equal(App.AttachmentEnums.AttachmentState.Malware, attachment.AttachmentState);
    }

    [Fact]
    public void OutgoingMessageBodiesMapToThePortal()
    {
        // The reverse direction: app request models map to the portal's request bodies, nested
        // attachments included.
        var reply = Mapper.Map<Api.ReplyMessageBody>(new App.ReplyMessageBody
        {
            ThreadId = "t1", RegardingMpi = "mpi-1", Body = "Thanks",
            Attachments = [new App.AttachmentModel { Name = "photo.jpg", File = [7] }]
        });
        var archive = Mapper.Map<Api.ArchiveThreadMessageBody>(new App.ArchiveThreadMessageBody { ThreadIds = ["t1", "t2"], UpdateValue = true });
        // UpdateValue false is asserted too, so a map that always sent true would fail.
        var update = Mapper.Map<Api.UpdateThreadsRequest>(new App.UpdateThreadsRequest { ThreadIds = ["t3"], UpdateValue = false });

        Assert.Equal(("t1", "mpi-1", "Thanks"), (reply.ThreadId, reply.RegardingMpi, reply.Body));
        var attachment = Assert.Single(reply.Attachments);
        Assert.Equal("photo.jpg", attachment.Name);
        Assert.Equal(new byte[] { 7 }, attachment.File);
        Assert.Equal(["t1", "t2"], archive.ThreadIds);
        Assert.True(archive.UpdateValue);
        Assert.Equal(["t3"], update.ThreadIds);
        Assert.False(update.UpdateValue);
    }

    /// <summary>
    /// Lowercase inactive still maps, so the match ignores case for it; Pending Activation becomes
    /// FutureEffective, and a null status becomes the Null member.
    /// </summary>
    [Theory]
    [InlineData("Active", App.EligibilityStatus.Active)]
    [InlineData("inactive", App.EligibilityStatus.Termed)]
    [InlineData("Pending Activation", App.EligibilityStatus.FutureEffective)]
    [InlineData(null, App.EligibilityStatus.Null)]
    public void StatementSummariesMapTheirEligibilityStatus(string status, App.EligibilityStatus expected)
    {
        var dto = new Api.StatementSummaryDtoV3
        {
            PaymentIdentifier = "p-1", InvoiceNumber = "inv-9", CurrentBalanceDue = 42.5, StatementAmount = 100,
            EligibilityStatus = status
        };

        var fromV3 = Mapper.Map<App.StatementSummary>(dto);
        // The same object is also mapped through the StatementSummaryDto map, and both maps must
        // give the same status.
        var fromV1 = Mapper.Map<App.StatementSummary>((Api.StatementSummaryDto)dto);

        // 100d gives the expected tuple the same element types as the actual one, so the two
        // tuples can compare equal.
        Assert.Equal(("p-1", "inv-9", 42.5, 100d, expected), (fromV3.PaymentIdentifier, fromV3.InvoiceNumber, fromV3.CurrentBalanceDue, fromV3.StatementAmount, fromV3.EligibilityStatus));
        Assert.Equal(expected, fromV1.EligibilityStatus);
    }

    [Fact]
    public void PaymentHistoryMaps()
    {
        var date = new DateTimeOffset(2024, 3, 15, 0, 0, 0, TimeSpan.Zero);

        var payment = Mapper.Map<App.PaymentHistorySummary>(new Api.PaymentHistorySummaryDto { PaymentDate = date, Amount = 25, Balance = 75, AuthNumber = "A1", Type = "Payment" });

        Assert.Equal((date, 25d, 75d, "A1", "Payment"), (payment.PaymentDate, payment.Amount, payment.Balance, payment.AuthNumber, payment.Type));
    }

    [Fact]
    public void ProfileAndSettingsMapWithNestedSections()
    {
        // The nested sections, with their address and phone objects, must arrive as matching
        // nested app objects.
        var result = new Api.GetProfileAndSettingsResult
        {
            ContactInformation = new Api.ContactInformationSection
            {
                HomeAddress = new Api.Address { Line1 = "1 Main St", City = "Albany", State = "NY", ZipCode = "12207" },
                PrimaryPhone = new Api.Phone { PhoneNumber = "5185550100", PhoneType = "Mobile" },
                CommunicationEmail = "member@example.com"
            },
            CommunicationPreferences = new Api.CommunicationPreferencesSection { PlanInformationAndDocs = "Email" }
        };

        var profile = Mapper.Map<App.ProfileAndSettings>(result);

        Assert.Equal(("1 Main St", "Albany", "12207"), (profile.ContactInformation.HomeAddress.Line1, profile.ContactInformation.HomeAddress.City, profile.ContactInformation.HomeAddress.ZipCode));
        Assert.Equal(("5185550100", "Mobile"), (profile.ContactInformation.PrimaryPhone.PhoneNumber, profile.ContactInformation.PrimaryPhone.PhoneType));
        Assert.Equal("member@example.com", profile.ContactInformation.CommunicationEmail);
        Assert.Equal("Email", profile.CommunicationPreferences.PlanInformationAndDocs);
    }

    [Fact]
    public void ProfileUpdateMapsToTheRequest()
    {
        // App enums map to the portal enums member by member, and the nested contact information
        // and the CareManagementMoC list are carried across as well.
        var request = Mapper.Map<Api.UpdateProfileAndSettingsRequest>(new App.UpdateProfileAndSettings
        {
            Email = "member@example.com",
            PlanInfoAndDocs = App.PlanInfoType.Mail,
            SmsConsentStatus = App.SmsConsentStatus.OptedIn,
            PortalContactInformation = new App.PortalContactInformation
            {
                PrimaryPhone = "5185550100", PrimaryPhoneType = App.PortalPhoneType.Mobile
            },
            CareManagementMoC = ["Email", "Text"]
        });

        Assert.Equal(("member@example.com", Api.PlanInfoType.Mail, Api.SmsConsentStatus.OptedIn), (request.Email, request.PlanInfoAndDocs, request.SmsConsentStatus));
        Assert.Equal(("5185550100", Api.PortalPhoneType.Mobile), (request.PortalContactInformation.PrimaryPhone, request.PortalContactInformation.PrimaryPhoneType));
        Assert.Equal(["Email", "Text"], request.CareManagementMoC);
    }
}

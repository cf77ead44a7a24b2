/*
 * Retrieves preventive care reminders and the wellness alerts through-date from the member portal
 * client. Each call is wrapped in the base class's CallAsync with the method name and unwrapped
 * through Value. Reminders are requested in the current culture's two-letter language. Vaccination
 * reminders then have their trailing link markup trimmed in place on the client's models before
 * AutoMapper converts them. The localization manager's current culture drives both the request
 * language and which reminder-type labels count as vaccinations.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services
{
    /// <inheritdoc cref="IPreventiveCareService" />
    public class PreventiveCareService : BaseService, IPreventiveCareService
    {
        private readonly ILogger<PreventiveCareService> _logger;
        private readonly IMapper _mapper;
        private readonly IMemberPortalClient _client;
        private readonly ILocalizationManager _localizationManager;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="analyticsService"></param>
        /// <param name="logger"></param>
        /// <param name="mapper"></param>
        /// <param name="client"></param>
        /// <param name="localizationManager"></param>
        public PreventiveCareService(IAnalyticsService analyticsService
            , ILogger<PreventiveCareService> logger
            , IMapper mapper
            , IMemberPortalClient client
            , ILocalizationManager localizationManager)
            : base(analyticsService, logger)
        {
            _logger = logger;
            _mapper = mapper;
            _client = client;
            _localizationManager = localizationManager;
        }

        /// <inheritdoc />
        public async Task<List<PreventiveCareMember>> GetPreventiveCareRemindersByMemberAsync()
        {
            _logger.LogDebug($"{nameof(PreventiveCareService)}.{nameof(GetPreventiveCareRemindersByMemberAsync)} started");

            return (await CallAsync(async () =>
            {
                // With en-US current this sends en, and with es-US it sends es.
                var response = await _client.GetPreventiveCareRemindersAsync(_localizationManager.CurrentCulture.TwoLetterISOLanguageName);
                // Trimming must run before mapping, because it edits the client's member objects
                // and the mapper reads whatever descriptions they hold at that point.
                CleanPreventiveCareReminders(response.Data.Members);
                return new Response<List<PreventiveCareMember>>(_mapper.Map<List<PreventiveCareMember>>(response.Data.Members), Result.Success);
            }, nameof(GetPreventiveCareRemindersByMemberAsync))).Value;
        }

        /// <inheritdoc />
        public async Task<List<PreventiveCareReminder>?> GetPreventiveCareRemindersForSubscriberAsync()
        {
            // Takes the first member whose RelationshipCodeDesc equals Subscriber exactly,
            // case-sensitive; a null list, no such member or null Reminders returns null, and
            // ToList returns a new list of the reminders.
            var members = await GetPreventiveCareRemindersByMemberAsync();
            return members
                        ?.FirstOrDefault(x => x.RelationshipCodeDesc == "Subscriber")
                        ?.Reminders
                        ?.ToList();
        }

        /// <inheritdoc />
        public async Task<WellnessAlertThruDate?> GetWellnessAlertsThruDateAsync()
        {
            _logger.LogDebug($"{nameof(PreventiveCareService)}.{nameof(GetWellnessAlertsThruDateAsync)} started");

            return (await CallAsync(async () =>
            {
                var response = await _client.WellnessAlertsThruDateAsync();

                // A null reply becomes a Failed error response; otherwise the mapped model is
                // wrapped with Result.Success.
                if (response == null)
                {
                    return Response<WellnessAlertThruDate>.Error(Result.Failed);
                }
                else
                {
                    var model = _mapper.Map<WellnessAlertThruDate>(response);
                    return new Response<WellnessAlertThruDate>(model, Result.Success);
                }
            }, nameof(GetWellnessAlertsThruDateAsync))).Value;
        }

        /// <summary>
        /// Clean preventive care reminders.
        /// </summary>
        /// <param name="members"></param>
        private void CleanPreventiveCareReminders(IEnumerable<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PreventiveCareMember> members)
        {
            // The labels come from the resources for the current culture, so a reminder is
            // filtered only when its ReminderType text equals one of these strings exactly; a
            // missing resource key gives an empty string.
            var filteringReminderTypes = new[]
            {
                _localizationManager.GetValue("PreventiveCare_ReminderType_ChildhoodImmunization"),
                _localizationManager.GetValue("PreventiveCare_ReminderType_AdolescentImmunization"),
                _localizationManager.GetValue("PreventiveCare_ReminderType_AdultImmunization")
            };

            // Remove html links at the end of the description for vaccination reminders
            foreach (var member in members)
            {
                foreach (var reminder in member.Reminders ?? [])
                {
                    if (filteringReminderTypes.Contains(reminder.ReminderType))
                    {
                        // Only descriptions that contain href in any casing are trimmed; a null
                        // description is skipped through the ?? false.
                        if (reminder.Description?.Contains("href", StringComparison.OrdinalIgnoreCase) ?? false)
                        {
                            // When both <br> and <br/> appear, <br> is used, because <br/> is
                            // checked only when no <br> exists. The cut ends 5 characters before
                            // the last <br>, so a <br> at index 40 keeps characters 0 to 34, and
                            // one at index 3 clamps to 0 and leaves an empty description.
                            if (reminder.Description.Contains("<br>", StringComparison.OrdinalIgnoreCase))
                            {
                                reminder.Description = reminder.Description.Substring(0, Math.Max(0, reminder.Description.LastIndexOf("<br>", StringComparison.OrdinalIgnoreCase) - 5));
                            }
                            else if (reminder.Description.Contains("<br/>", StringComparison.OrdinalIgnoreCase))
                            {
                                // Same cut for <br/>, ending 6 characters before its last
                                // occurrence; a <br/> at index 50 keeps the first 44 characters.
                                reminder.Description = reminder.Description.Substring(0, Math.Max(0, reminder.Description.LastIndexOf("<br/>", StringComparison.OrdinalIgnoreCase) - 6));
                            }
                        }
                    }
                }
            }
        }
    }
}

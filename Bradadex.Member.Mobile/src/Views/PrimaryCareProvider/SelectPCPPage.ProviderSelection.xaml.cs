/*
 * Nested helper inside the primary care provider selection page that pairs a provider with a
 * selected flag.
 */
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;
public partial class SelectPCPPage : FadePage, IRecipient<PCPSearchViewMessage>
{
    private sealed class ProviderSelection
    {
        /// <summary>
        /// The flag is always true, so every provider passed in comes back marked as selected.
        /// </summary>
        private static (PrimaryCareProviderModel Provider, bool IsSelected) ToSelected(PrimaryCareProviderModel provider)
        {
            return (provider, true);
        }
    }
}

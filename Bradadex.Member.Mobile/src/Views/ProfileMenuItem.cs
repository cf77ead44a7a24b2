/*
 * Describes one profile menu entry as init-only data: localized texts, an icon, the type of the
 * page to open, and an optional link, Heap tags and automation id.
 */
using Bradadex.Member.Mobile.Models.Observables;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.Views
{
    public class ProfileMenuItem : ObservableObject
    {
        /// <summary>
        /// Object initializers must set these four required members; the nullable ones below may be
        /// left null.
        /// </summary>
        public required LocalizedString Title { get; init; }
        public required LocalizedString Subtitle { get; init; }
        public required string Icon { get; init; }
        public required Type TargetPage { get; init; }

        public string? Link { get; init; }

        public string? HeapEventName { get; init; }
        public string? HeapUXTarget { get; init; }

        public string? AutomationId { get; init; }


    }
}

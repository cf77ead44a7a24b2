/*
 * Holds the transactions filter state: purse choices whose selection state can be bound in the UI,
 * and a value record that carries the chosen purse, date and custom-range filters together.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels
{
    [ObservableObject]
    public partial class PurseOptionModel : EnumModel<TransactionsFilterByPurse>
    {
        /// <summary>
        /// The source generator turns this field into an IsSelected property that raises change
        /// notifications.
        /// </summary>
        [ObservableProperty]
        private bool _isSelected;

        /// <summary>
        /// The text the filter page's radio button shows.
        /// </summary>
        public LocalizedString Item => Description;
    }

    /// <summary>
    /// As a readonly record struct it compares by value and is set only through init accessors;
    /// each member is nullable and can be left unset.
    /// </summary>
    public readonly record struct TransactionFilterOptions
    {
        public IReadOnlyList<PurseOptionModel>? FilterByPurseOptions { get; init; }
        public TransactionsFilterByDate? FilterByDateOption { get; init; }
        public DateTime? FilterByDateCustomStartDate { get; init; }
        public DateTime? FilterByDateCustomEndDate { get; init; }
    }
}

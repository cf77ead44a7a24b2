/*
 * Supplies binding factories for the benefits and coverage page. Each static method builds a new
 * Binding from a property path, so every call returns a separate object. Top-level paths use
 * nameof on the view model, so they follow renames of its properties. Dotted paths are plain
 * strings, read one segment at a time from the binding context.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using Bradadex.Member.Mobile.ViewModels;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using CommunityToolkit.Maui.Converters;
using Bradadex.Member.Mobile.Services;
using Microsoft.Maui.Controls.Xaml;

namespace Bradadex.Member.Mobile.Views
{
    public partial class BenefitsAndCoveragePage : FadePage
    {
        // Bindings used by the page layout, relative to BenefitsAndCoverageViewModel.
        private static Binding BackCommandBinding() => new Binding(nameof(BenefitsAndCoverageViewModel.BackCommand));

        /// <summary>
        /// nameof yields only the member name "IsLoading", not a qualified name, so the path stays
        /// a single segment.
        /// </summary>
        private static Binding IsLoadingBinding() => new Binding(nameof(BenefitsAndCoverageViewModel.IsLoading));

        private static Binding MembersBinding() => new Binding(nameof(BenefitsAndCoverageViewModel.Members));

        private static Binding SelectedMemberBinding() => new Binding(nameof(BenefitsAndCoverageViewModel.SelectedMember));

        private static Binding DropDownFocusChangedCommandBinding() => new Binding(nameof(BenefitsAndCoverageViewModel.DropDownFocusChangedCommand));

        /// <summary>
        /// String path with no compile-time check. It goes through SelectedMember first, so it
        /// follows whichever member is currently selected.
        /// </summary>
        private static Binding CostSharesBinding() => new Binding("SelectedMember.CostShares");

        private static Binding BirthDateBinding() => new Binding("SelectedMember.BirthDate");

        /// <summary>
        /// The path has three segments and ends at Value on LocalizedFamilyRole, not at the role
        /// object itself.
        /// </summary>
        private static Binding FamilyRoleBinding() => new Binding("SelectedMember.LocalizedFamilyRole.Value");

        /// <summary>
        /// Unlike the other dotted paths, this one starts at Family rather than SelectedMember, so
        /// it does not pass through the selected member.
        /// </summary>
        private static Binding GroupNameBinding() => new Binding("Family.GroupName");

        private static Binding GroupNumberBinding() => new Binding("Family.GroupNumber");

        private static Binding IsSubscriberBinding() => new Binding("SelectedMember.IsSubscriber");

        private static Binding MemberIdBinding() => new Binding("SelectedMember.MemberId");

        /// <summary>
        /// Ends at Count on CostShares, so the target receives the item count rather than the
        /// collection.
        /// </summary>
        private static Binding CostSharesCountBinding() => new Binding("SelectedMember.CostShares.Count");

        private static Binding ShowOutOfNetworkBinding() => new Binding("SelectedMember.ShowOutOfNetwork");

        private static Binding FullNameBinding() => new Binding("SelectedMember.NonBreakingFullName");

        private static Binding IsMedicalTabExpandedBinding() => new Binding(nameof(BenefitsAndCoverageViewModel.IsMedicalTabExpanded));

        private static Binding IsMedicalTabVisibleBinding() => new Binding(nameof(BenefitsAndCoverageViewModel.IsMedicalTabVisible));

        private static Binding ServiceCategoryMedicalModelBinding() => new Binding(nameof(BenefitsAndCoverageViewModel.ServiceCategoryMedicalModel));

        private static Binding IsPharmacyTabExpandedBinding() => new Binding(nameof(BenefitsAndCoverageViewModel.IsPharmacyTabExpanded));

        /// <summary>
        /// Visibility and expansion of the pharmacy tab are bound to two separate view model
        /// properties.
        /// </summary>
        private static Binding IsPharmacyTabVisibleBinding() => new Binding(nameof(BenefitsAndCoverageViewModel.IsPharmacyTabVisible));
    }
}

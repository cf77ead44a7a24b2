/*
 * A reusable card that shows one pharmacy search result. It exposes its text values and a
 * selection command as bindable properties so a page or list template can bind data into it. Each
 * public property is a thin wrapper over a static BindableProperty, so values are stored in and
 * read from the binding system rather than in fields.
 */
namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews
{
    public partial class PharmacySearchResultsCard : ContentView
    {
        /// <summary>
        /// Every text property, IsActive included, is typed string and defaults to string.Empty, so
        /// an unbound card reads back empty text rather than null.
        /// </summary>
        public static readonly BindableProperty IndexProperty = BindableProperty.Create(nameof(Index), typeof(string), typeof(PharmacySearchResultsCard), string.Empty);
        public static readonly BindableProperty PharmacyNameProperty = BindableProperty.Create(nameof(PharmacyName), typeof(string), typeof(PharmacySearchResultsCard), string.Empty);
        public static readonly BindableProperty IsActiveProperty = BindableProperty.Create(nameof(IsActive), typeof(string), typeof(PharmacySearchResultsCard), string.Empty);
        public static readonly BindableProperty DistanceProperty = BindableProperty.Create(nameof(Distance), typeof(string), typeof(PharmacySearchResultsCard), string.Empty);
        public static readonly BindableProperty StreetProperty = BindableProperty.Create(nameof(Street), typeof(string), typeof(PharmacySearchResultsCard), string.Empty);
        public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(PharmacySearchResultsCard), string.Empty);
        /// <summary>
        /// Defaults to null, so code that invokes this command must allow for a card with no
        /// command bound.
        /// </summary>
        public static readonly BindableProperty SelectedCommandProperty = BindableProperty.Create(nameof(SelectedCommand), typeof(System.Windows.Input.ICommand), typeof(PharmacySearchResultsCard), null);

        /// <summary>
        /// Each wrapper only calls GetValue or SetValue. XAML bindings write the BindableProperty
        /// directly, so any extra logic put in a setter here would be skipped; property-changed
        /// callbacks on the BindableProperty run on every write.
        /// </summary>
        public string Index
        {
            get => (string)GetValue(IndexProperty);
            set => SetValue(IndexProperty, value);
        }

        public string PharmacyName
        {
            get => (string)GetValue(PharmacyNameProperty);
            set => SetValue(PharmacyNameProperty, value);
        }

        public string IsActive
        {
            get => (string)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        public string Distance
        {
            get => (string)GetValue(DistanceProperty);
            set => SetValue(DistanceProperty, value);
        }

        public string Street
        {
            get => (string)GetValue(StreetProperty);
            set => SetValue(StreetProperty, value);
        }

        public string Address
        {
            get => (string)GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public System.Windows.Input.ICommand SelectedCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(SelectedCommandProperty);
            set => SetValue(SelectedCommandProperty, value);
        }

        /// <summary>
        /// InitializeComponent builds the markup-declared content and must run before the card is
        /// displayed.
        /// </summary>
        public PharmacySearchResultsCard() => InitializeComponent();
    }
}

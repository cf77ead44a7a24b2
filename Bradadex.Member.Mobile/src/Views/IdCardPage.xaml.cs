/*
 * Builds the ID card page's visual tree in code and binds its controls to an IdCardViewModel,
 * which the compiled bindings expect as the page's binding context. Top-level sections show or
 * hide on view-model flags: IsTerminatedAccount, ShowIdCardsView, ShowNoNetworkError and
 * IsLoading. The card detail section switches its context to DisplayedIdCardDetailModel, so its
 * children read IDCardDetailModel properties. Carousel items read an ImageSourceHolder and reach
 * back up to the view model for their command. Fixed texts come from Translate, which turns a
 * resource key into a binding.
 */
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models.IdCards;
using Sentry;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Extensions.Localization;
using CommunityToolkit.Maui.Converters;
namespace Bradadex.Member.Mobile.Views
{
    public partial class IdCardPage : FadePage
    {
        // No IdCardPage.xaml: the page's tree is the one BuildLayout builds.
        private void InitializeComponent() => BuildLayout();

        private void BuildLayout()
        {
            var backButton = new Button();
            backButton.SetBinding(Button.CommandProperty, static (IdCardViewModel vm) => vm.BackCommand);

            var header = new Grid { Children = { backButton } };
            header.SetBinding(IsVisibleProperty, static (IdCardViewModel vm) => vm.IsTerminatedAccount);

            var headerLoadingIndicator = new ActivityIndicator();
            // This indicator only spins and has no visibility binding, unlike the full-page one
            // further down.
            headerLoadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, static (IdCardViewModel vm) => vm.IsLoading);

            // Each tab is enabled while the other card is shown, so a tap switches to its own card.
            var medicalTab = new Button();
            medicalTab.SetBinding(Button.TextProperty, Translate("IdCard_RadioButton_Medical"));
            medicalTab.SetBinding(IsEnabledProperty, static (IdCardViewModel vm) => vm.ShowMedicalCard, converter: new InvertedBoolConverter());
            medicalTab.SetBinding(Button.CommandProperty, static (IdCardViewModel vm) => vm.ChangeDisplayedIdCardCommand);

            var dentalTab = new Button();
            dentalTab.SetBinding(Button.TextProperty, Translate("IdCard_RadioButton_Dental"));
            // Neither tab passes a command parameter, so the command cannot tell which tab was
            // tapped; only the enabled tab can fire it.
            dentalTab.SetBinding(IsEnabledProperty, static (IdCardViewModel vm) => vm.ShowMedicalCard);
            dentalTab.SetBinding(Button.CommandProperty, static (IdCardViewModel vm) => vm.ChangeDisplayedIdCardCommand);

            var cardTypeSelector = new HorizontalStackLayout { Children = { medicalTab, dentalTab } };
            // The selector appears only when the member has both medical and dental cards;
            // otherwise the single card is shown without tabs.
            cardTypeSelector.SetBinding(IsVisibleProperty, static (IdCardViewModel vm) => vm.HasMedicalAndDental);

            var reloadCardView = new VerticalStackLayout();
            // The IDCardDetailModel here is inherited from cardDetailView, whose context is set to
            // the displayed card further down.
            reloadCardView.SetBinding(IsVisibleProperty, static (IDCardDetailModel card) => card.ShowReloadCardView);

            var cardImages = new CarouselView();
            cardImages.SetBinding(ItemsView.ItemsSourceProperty, static (IDCardDetailModel card) => card.IdCardImageSources);
            // Each side of the card is its image; a tap shows it full screen.
            cardImages.ItemTemplate = new DataTemplate(() =>
            {
                var cardImage = new ImageButton { AutomationId = "btn_IdCard_ViewFullScreen" };
                cardImage.SetBinding(ImageButton.SourceProperty, static (ImageSourceHolder image) => image.SourceImage);
                cardImage.SetBinding(SemanticProperties.DescriptionProperty, Translate("IdCard_FullScreenPageTitle"));
                // The item's own context is an ImageSourceHolder, so the command is found by
                // walking up to the nearest ancestor context of type IdCardViewModel; this string
                // path is only checked at runtime.
                cardImage.SetBinding(ImageButton.CommandProperty, new Binding("ViewFullScreenCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(IdCardViewModel))));
                // Binding.SelfPath passes the item's whole context, the tapped ImageSourceHolder,
                // to ViewFullScreenCommand.
                cardImage.SetBinding(ImageButton.CommandParameterProperty, new Binding(Binding.SelfPath));
                return cardImage;
            });

            var futureEffectiveView = new VerticalStackLayout();
            futureEffectiveView.SetBinding(IsVisibleProperty, static (IDCardDetailModel card) => card.ShowFutureEffectiveNoCardView);

            var planNameLabel = new Label();
            planNameLabel.SetBinding(Label.TextProperty, static (IDCardDetailModel card) => card.PlanName);

            var idLabel = new Label();
            idLabel.SetBinding(Label.TextProperty, static (IDCardDetailModel card) => card.Id);

            var groupNumberLabel = new Label();
            groupNumberLabel.SetBinding(Label.TextProperty, static (IDCardDetailModel card) => card.GroupNumber);

            var cardImageView = new ContentView { Content = cardImages };
            // A binding on BindingContext takes its source from the parent's context, so this sets
            // the wrapper's context to the inherited displayed IDCardDetailModel.
            cardImageView.SetBinding(BindingContextProperty, new Binding(Binding.SelfPath));
            cardImageView.SetBinding(IsVisibleProperty, static (IDCardDetailModel card) => card.HasIdCardImage);

            var cardDetailView = new VerticalStackLayout
            {
                Children = { reloadCardView, cardImageView, futureEffectiveView, planNameLabel, idLabel, groupNumberLabel }
            };
            // Every child of this stack reads from the displayed card rather than from the view
            // model, so changing DisplayedIdCardDetailModel swaps all of them at once.
            cardDetailView.SetBinding(BindingContextProperty, static (IdCardViewModel vm) => vm.DisplayedIdCardDetailModel);

            var thirdPartyButton = new Button();
            thirdPartyButton.SetBinding(Button.TextProperty, static (IdCardViewModel vm) => vm.ThirdPartyText);
            thirdPartyButton.SetBinding(Button.CommandProperty, static (IdCardViewModel vm) => vm.ThirdPartyCommand);
            // The button is shown only when ThirdPartyText is neither null nor empty.
            thirdPartyButton.SetBinding(IsVisibleProperty, static (IdCardViewModel vm) => vm.ThirdPartyText, converter: new IsStringNotNullOrEmptyConverter());

            var shareButton = new Button();
            shareButton.SetBinding(Button.TextProperty, Translate("IdCard_Template_ShareCardButton"));
            // Unlike the lambda bindings, this path is resolved by name at runtime, so renaming
            // ShareIdCardCommand would not be caught at compile time.
            shareButton.SetBinding(Button.CommandProperty, new Binding("ShareIdCardCommand"));

            var contactCustomerCareButton = new Button();
            contactCustomerCareButton.SetBinding(Button.TextProperty, Translate("Common_ContactUs"));
            contactCustomerCareButton.SetBinding(Button.CommandProperty, static (IdCardViewModel vm) => vm.ContactCustomerCareCommand);

            var idCardsView = new VerticalStackLayout
            {
                Children = { cardTypeSelector, cardDetailView, shareButton, thirdPartyButton, contactCustomerCareButton }
            };
            idCardsView.SetBinding(IsVisibleProperty, static (IdCardViewModel vm) => vm.ShowIdCardsView);

            var terminatedContactButton = new Button();
            terminatedContactButton.SetBinding(Button.CommandProperty, static (IdCardViewModel vm) => vm.ContactCustomerCareCommand);

            var terminatedView = new VerticalStackLayout { Children = { terminatedContactButton } };
            terminatedView.SetBinding(IsVisibleProperty, static (IdCardViewModel vm) => vm.IsTerminatedAccount);

            var noNetworkView = new VerticalStackLayout();
            noNetworkView.SetBinding(IsVisibleProperty, static (IdCardViewModel vm) => vm.ShowNoNetworkError);

            var loadingIndicator = new ActivityIndicator();
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, static (IdCardViewModel vm) => vm.IsLoading);
            // The full-page indicator both spins and takes space only while IsLoading is true.
            loadingIndicator.SetBinding(IsVisibleProperty, static (IdCardViewModel vm) => vm.IsLoading);

            // With no rows or columns defined, every child shares the single cell and later
            // children draw on top, so the loading indicator overlays the other views.
            Content = new Grid
            {
                Children = { header, headerLoadingIndicator, idCardsView, terminatedView, noNetworkView, loadingIndicator }
            };
        }

        /// <summary>
        /// ProvideValue is called with no service provider; the returned binding supplies the
        /// localized text for the key.
        /// </summary>
        private static BindingBase Translate(string key) =>
            ((IMarkupExtension<BindingBase>)new TranslateExtension { Source = key }).ProvideValue(null);
    }
}

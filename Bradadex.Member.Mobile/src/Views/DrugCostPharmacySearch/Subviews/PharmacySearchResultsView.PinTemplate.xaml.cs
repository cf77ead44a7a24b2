/*
 * Builds the template that turns each PharmacyMapPin item into a map pin. A tap runs the
 * selected-pharmacy command of the nearest ancestor PharmacySearchResultsViewModel and passes the
 * tapped item. The pin image follows the item's IsActive flag, and the label shows its Index.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Models;
using System.Linq;
using Bradadex.Member.Mobile.Resources.Strings.DrugCostPharmacySearch;
using Bradadex.Member.Mobile.Controls.Map;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

public partial class PharmacySearchResultsView : ContentView
{
	DataTemplate LoadPinTemplate()
	{
		// The factory runs for each item, so every pin gets its own bindings.
		return new DataTemplate(() =>
		{
			var pin = new BradadexPin();

			// The command is found through an ancestor binding context because the pin's own
			// context is the item, not the view model.
			pin.SetBinding(BradadexPin.CommandProperty, new Binding
			{
				Source = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(PharmacySearchResultsViewModel)),
				Path = nameof(PharmacySearchResultsViewModel.MapPharmacySelectedCommand),
			});
			// The path "." passes the whole bound item as the parameter.
			pin.SetBinding(BradadexPin.CommandParameterProperty, new Binding
			{
				Path = ".",
			});
			pin.FontFamily = "SourceSansProSemiBold";
			pin.FontSize = 48;
			// The converter maps the IsActive value to the pin image, so the image updates when
			// IsActive changes.
			pin.SetBinding(BradadexPin.ImageSourceProperty, new Binding
			{
				Converter = new BradadexPinImageSourceConverter(),
				Path = nameof(PharmacyMapPin.IsActive),
			});
			pin.SetBinding(Microsoft.Maui.Controls.Maps.Pin.LabelProperty, new Binding
			{
				Path = nameof(PharmacyMapPin.Index),
			});
			pin.LabelColor = (Color)Application.Current.Resources["Primary-50"];
			pin.SetBinding(Microsoft.Maui.Controls.Maps.Pin.LocationProperty, new Binding
			{
				Path = nameof(PharmacyMapPin.Location),
			});
			pin.Type = Microsoft.Maui.Controls.Maps.PinType.Place;

			return pin;
		});
	}
}

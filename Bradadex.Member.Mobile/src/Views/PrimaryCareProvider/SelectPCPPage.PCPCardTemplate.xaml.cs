/*
 * Builds the provider list's item template, where each card shows one item and borrows the page
 * view model's call-office, details and select commands.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Resources.Strings.PrimaryCareProvider;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Views.PrimaryCareProvider.Subviews;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class SelectPCPPage : FadePage, IRecipient<PCPSearchViewMessage>
{
	private DataTemplate CreatePCPCardTemplate()
	{
		// The factory runs once per card the list creates, so every item gets its own card.
		return new DataTemplate(() =>
		{
			var pcpCard = new PCPCard
			{
				Margin = new Thickness(0, 0, 0, 12)
			};
			// The card's own context is the list item, so source: this reads the commands from the
			// page's view model instead.
			pcpCard.SetBinding(PCPCard.CallOfficeCommandProperty, new Binding("BindingContext.CallOfficeCommand", source: this));
			pcpCard.SetBinding(PCPCard.DetailsCommandProperty, new Binding("BindingContext.DetailsCommand", source: this));
			// "." passes the card's own context, the list item, in as the model.
			pcpCard.SetBinding(PCPCard.ModelProperty, new Binding("."));
			pcpCard.SetBinding(PCPCard.SelectCommandProperty, new Binding("BindingContext.SelectCommand", source: this));
			return pcpCard;
		});
	}
}

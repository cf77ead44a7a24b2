using AutoMapper;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Mappers;

public class PrimaryCareProviderProfile : Profile
{
	public PrimaryCareProviderProfile()
	{
		// Copies a saved search into a new model, so edits on the page leave the saved one alone.
		CreateMap<PCPSearchModel, PCPSearchModel>();
	}
}

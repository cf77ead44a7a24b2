using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Mappers;

/// <summary>
/// Nations benefits card balances and transactions of the member portal, as NationsService hands
/// them to the app.
/// </summary>
public class NationsProfile : Profile
{
    public NationsProfile()
    {
        CreateMap<NationsBenefitsDto, NationsBalance>();
        CreateMap<NationsTransactionDto, NationTransactionModel>()
            .ForMember(d => d.Status, o => o.MapFrom(s => Status(s)));
    }

    /// <summary>
    /// Reversals and benefit loads are told by the transaction type, a declined purchase by its status.
    /// </summary>
    private static TransactionStatus Status(NationsTransactionDto transaction) => transaction.TransactionType switch
    {
        NationBenefitConstants.TransactionType.Reversal => TransactionStatus.Reversal,
        NationBenefitConstants.TransactionType.BenefitLoad => TransactionStatus.BenefitLoad,
        _ => Enum.TryParse<TransactionStatus>(transaction.TransactionStatus, true, out var status) ? status : TransactionStatus.Approved,
    };
}

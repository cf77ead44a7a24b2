using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services.Data
{
    /// <summary>
    /// The member's Nations benefits card (prepaid expense card) from the member portal: purse
    /// balances and card transactions.
    /// </summary>
    public class NationsService : BaseService, INationsService
    {
        private IMemberPortalClient PortalApiClient;
        private IMapper _mapper;

        public NationsService(IAnalyticsService analyticsService, ILogger<NationsService> logger, IMemberPortalClient client, IMapper mapper)
            : base(analyticsService, logger)
        {
            PortalApiClient = client;
            _mapper = mapper;
        }

        /// <summary>
        /// Null when the balances could not be loaded.
        /// </summary>
        public async Task<IEnumerable<NationsBalance>> GetNationsBalanceAsync(CancellationToken cancellationToken = default)
        {
            var response = await CallAsync<IEnumerable<NationsBalance>>(async () =>
            {
                BradadexResult_getBalanceResult? ret = await PortalApiClient.GetBalanceAsync(cancellationToken);
                return ret?.Data == null ? Response<IEnumerable<NationsBalance>>.Error(Result.Failed) : _mapper.Map<List<NationsBalance>>(ret.Data.Benefits ?? []);
            });

            return response.Value!;
        }

        /// <summary>
        /// The transactions between the two dates (yyyy-MM-dd), both included; null when they could
        /// not be loaded, so that an error is told apart from no transactions.
        /// </summary>
        public async Task<IEnumerable<NationTransactionModel>> GetNationsTransactionsAsync(string fromDate, string toDate, CancellationToken cancellationToken = default)
        {
            var response = await CallAsync<IEnumerable<NationTransactionModel>>(async () =>
            {
                var request = new GetTransactionsRequest { FromDate = fromDate, ToDate = toDate };
                BradadexResult_getTransactionResult? ret = await PortalApiClient.GetTransactionsAsync(request, cancellationToken);
                return ret?.Data == null ? Response<IEnumerable<NationTransactionModel>>.Error(Result.Failed) : _mapper.Map<List<NationTransactionModel>>(ret.Data.Transactions ?? []);
            });

            return response.Value!;
        }
    }
}

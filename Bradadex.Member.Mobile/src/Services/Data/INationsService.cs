/*
 * Reads Nations balances and transactions. The transaction range is passed as date strings, and
 * both calls accept cancellation.
 */
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Services.Data;

public interface INationsService
{
    Task<IEnumerable<NationsBalance>> GetNationsBalanceAsync(CancellationToken cancellationToken = default);
    Task<IEnumerable<NationTransactionModel>> GetNationsTransactionsAsync(string fromDate, string toDate, CancellationToken cancellationToken = default);
}

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The Nations card transactions of one day, shown as one group of the transactions list.
/// </summary>
public class NationTransactionDateModel : List<NationTransactionModel>
{
    public NationTransactionDateModel(string date, IEnumerable<NationTransactionModel> transactions) : base(transactions)
    {
        Date = date;
    }

    public string Date { get; }

    public IList<NationTransactionModel> Transactions => this;
}

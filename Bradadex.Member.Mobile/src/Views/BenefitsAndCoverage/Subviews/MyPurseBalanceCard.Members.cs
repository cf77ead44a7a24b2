using System.Collections;
using System.Windows.Input;
using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.Controls;

namespace Bradadex.Member.Mobile.Views.BenefitsAndCoverage.Subviews;

/// <summary>
/// The named elements, properties and handlers the card's hand-built layout (MyPurseBalanceCard.xaml.cs) uses.
/// </summary>
public partial class MyPurseBalanceCard
{
	public static readonly BindableProperty ExpensesProperty =
		BindableProperty.Create(nameof(Expenses), typeof(IEnumerable), typeof(MyPurseBalanceCard));

	public static readonly BindableProperty OpenNationsBenefitsCommandProperty =
		BindableProperty.Create(nameof(OpenNationsBenefitsCommand), typeof(ICommand), typeof(MyPurseBalanceCard));

	private MyPurseBalanceCard myPurseBalanceCard;
	private SegmentedControl segmentControl;
	private Expander expander;

	public MyPurseBalanceCard()
	{
		InitializeComponent();
	}

	public IEnumerable Expenses
	{
		get => (IEnumerable)GetValue(ExpensesProperty);
		set => SetValue(ExpensesProperty, value);
	}

	public ICommand OpenNationsBenefitsCommand
	{
		get => (ICommand)GetValue(OpenNationsBenefitsCommandProperty);
		set => SetValue(OpenNationsBenefitsCommandProperty, value);
	}

	/// <summary>
	/// The segment bar's control template content.
	/// </summary>
	private object LoadDataTemplate() => CreateExpenseTypeSegmentContent();

	/// <summary>
	/// Another expense type is shown: its details start collapsed.
	/// </summary>
	private void SegmentControl_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e) => expander.IsExpanded = false;
}

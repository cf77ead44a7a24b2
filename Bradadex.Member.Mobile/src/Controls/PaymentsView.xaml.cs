using System.Windows.Input;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Controls;

public partial class PaymentsView : Border
{
	public View PaymentsToolTip => paymentTypeToolTip;
	public View PaymentsSummary => paymentsSummary;

	public PaymentsView()
	{
		InitializeComponent();

		//NOTE: Ok here's the deal.  We're not properly tracking all property changes here and lower in the chain. We don't capture
		//  the property changes we need because we are storing positional information in the HeaderBottom and we don't properly relay the position of that element
		//  as a child of the stack layout and so we don't get notified when we need to in order to adjust the calculation of the header height.
		//  Why only the header height gets bad is the weird thing. What we should do eventually is get this into a header view or control of some sort so that we can
		//  properly predict these elements and their changes.  Doing this fixes the problem in the Android one year statement view where the header does not properly 
		//  adjust height when single/split/multi pay is selected from the top level statement view.
		HeaderTop.PropertyChanged += (sender, e) =>
		{
			if (string.Equals(VisualElement.YProperty.PropertyName, e.PropertyName, StringComparison.Ordinal))
			{
				OnPropertyChanged(nameof(HeaderHeight));
			}
		};

		HeaderBottom.PropertyChanged += (sender, e) =>
		{
			// HeaderBottom can move without HeaderTop moving, so both elements must raise
			// HeaderHeight.
			if (string.Equals(VisualElement.YProperty.PropertyName, e.PropertyName, StringComparison.Ordinal))
			{
				OnPropertyChanged(nameof(HeaderHeight));
			}
		};
	}

	public string PaymentTypeTooltipAutomationId
	{
		get => (string)GetValue(PaymentTypeTooltipAutomationIdProperty);
		set => SetValue(PaymentTypeTooltipAutomationIdProperty, value);
	}

	public string PaymentWithholdTypeTooltipAutomationId
	{
		get => (string)GetValue(PaymentWithholdTypeTooltipAutomationIdProperty);
		set => SetValue(PaymentWithholdTypeTooltipAutomationIdProperty, value);
	}

	public string PaymentWithholdTypeTooltipContactUsAutomationId
	{
        get => (string)GetValue(PaymentWithholdTypeTooltipContactUsAutomationIdProperty);
        set => SetValue(PaymentWithholdTypeTooltipContactUsAutomationIdProperty, value);
    }

    public bool IsArrowVisible
    {
        get => (bool)GetValue(IsArrowVisibleProperty);
        set => SetValue(IsArrowVisibleProperty, value);
    }

    public bool IsCollapsed
    {
        get => (bool)GetValue(IsCollapsedProperty);
        set => SetValue(IsCollapsedProperty, value);
    }

    public bool IsLoading
	{
		get => (bool)GetValue(IsLoadingProperty);
		set => SetValue(IsLoadingProperty, value);
	}

	public StatementSummary StatementSummary
	{
		get => (StatementSummary)GetValue(StatementSummaryProperty);
		set => SetValue(StatementSummaryProperty, value);
	}

    /// <summary>
    /// Runs when StatementSummary is set to a different value and sets
    /// CurrentBalanceNonZeroNonNegative from CurrentBalanceDue.
    /// </summary>
    private static void OnStatementSummaryChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // A null or non-StatementSummary value is ignored and the flag keeps its previous value.
        if (newValue is StatementSummary newStatementSummary)
        {
            if (bindable is PaymentsView paymentsView)
            {
                if (newStatementSummary.CurrentBalanceDue > 0)
                {
                    paymentsView.CurrentBalanceNonZeroNonNegative = true;
                }
                else
                {
                    paymentsView.CurrentBalanceNonZeroNonNegative = false;
                }
            }
        }
    }

    /// <summary>
    /// Deselects both tooltips so neither stays open, for example when the panel collapses.
    /// </summary>
    public void CollapseTooltips()
	{
        paymentWithholdTypeToolTip.IsSelected = false;
		paymentTypeToolTip.IsSelected = false;
	}

    public ICommand ToolTipExpandedCommand
    {
        get => (ICommand)GetValue(ToolTipExpandedCommandProperty);
        set => SetValue(ToolTipExpandedCommandProperty, value);
    }

    public ICommand ToolTipCollapsedCommand
    {
        get => (ICommand)GetValue(ToolTipCollapsedCommandProperty);
        set => SetValue(ToolTipCollapsedCommandProperty, value);
    }

    public ICommand WithholdToolTipExpandedCommand
    {
        get => (ICommand)GetValue(WithholdToolTipExpandedCommandProperty);
        set => SetValue(WithholdToolTipExpandedCommandProperty, value);
    }

    public ICommand WithholdToolTipCollapsedCommand
    {
        get => (ICommand)GetValue(WithholdToolTipCollapsedCommandProperty);
        set => SetValue(WithholdToolTipCollapsedCommandProperty, value);
    }

    public ICommand ContactUsCommand
	{
		get => (ICommand)GetValue(ContactUsCommandProperty);
		set => SetValue(ContactUsCommandProperty, value);
	}

    public ICommand WithholdContactCustomerCareCommand
    {
        get => (ICommand)GetValue(WithholdContactCustomerCareCommandProperty);
        set => SetValue(WithholdContactCustomerCareCommandProperty, value);
    }

    public bool IsWithholdVisible
    {
        get => (bool)GetValue(IsWithholdVisibleProperty);
        set => SetValue(IsWithholdVisibleProperty, value);
    }

	private bool _currentBalanceNonZeroNonNegative;
	public bool CurrentBalanceNonZeroNonNegative
	{
		get => _currentBalanceNonZeroNonNegative;

		set
		{
			_currentBalanceNonZeroNonNegative = value;
			// This is a plain field rather than a bindable property, so bindings are notified by
			// hand.
			OnPropertyChanged();
		}
	}

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        // Have we been able to calculate the arrow size yet?
        if (infoIcon.Width <= 0)
        {
            return;
        }


        // The pointer margin is the icon's X measured in this view's coordinates, so the withhold
        // tooltip's pointer lines up under the icon however deeply it is nested.
        var infoIconX = GetXRelativeTo(infoIcon, this);
        paymentWithholdTypeToolTip.PointerMargin = new Thickness(infoIconX, 0, 0, 0);
    }

    private double GetXRelativeTo(VisualElement child, VisualElement ancestor)
    {
        var x = child.X;
        var parent = child.Parent as VisualElement;
        // Adds each parent's X up to, but not including, the ancestor. If the ancestor is not in
        // the chain, offsets are summed up to the root.
        while (parent is not null && parent != ancestor)
        {
            x += parent.X;
            parent = parent.Parent as VisualElement;
        }
        return x;
    }

    /// <summary>
    /// Indicates the total elevation of the view headers so that clients may account for the elevation when compositing with other background colors or views.
    /// </summary>
    public double HeaderHeight
    {
        get
        {
            // Spans from the top of HeaderTop to the bottom edge of HeaderBottom. For example,
            // HeaderTop.Y = 10, HeaderBottom.Y = 80 and HeaderBottom.Height = 40 give 110.
            // Math.Max clamps to 0 when the sum is negative, such as before layout when values are
            // unset or the bottom sits above the top.
            return Math.Max(0, HeaderBottom.Y + HeaderBottom.Height - HeaderTop.Y);
        }
    }
}

/*
 * Defines the bindings the deductible view attaches to its controls, each reading one member of a
 * Deductible from the binding context. Every property is an expression-bodied getter, so each
 * access creates a new binding object rather than sharing one instance. All but the first are
 * built with BindingBase.Create from a static lambda instead of a string path.
 */
#pragma warning disable AVP0003, AVP0007, MVVMTK0045

using Bradadex.Member.Mobile.Models.MemberPortal;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

public partial class DeductiblesLimitsView : ContentView
{
	/// <summary>
	/// Binding.SelfPath binds to the binding context itself, so the target receives the whole
	/// Deductible rather than one of its members.
	/// </summary>
	private static BindingBase DeductibleBinding => new Binding(Binding.SelfPath);

	private static BindingBase HeaderTextBinding => BindingBase.Create(static (Deductible d) => d.HeaderText);

	/// <summary>
	/// The path goes through ToolTipText to its Value, so the target gets the inner value rather
	/// than the wrapper object.
	/// </summary>
	private static BindingBase ToolTipTextBinding => BindingBase.Create(static (Deductible d) => d.ToolTipText.Value);

	private static BindingBase ShowFamilyAggregatorBinding => BindingBase.Create(static (Deductible d) => d.ShowFamilyAggregator);

	private static BindingBase IsSubscriberOnlyBinding => BindingBase.Create(static (Deductible d) => d.IsSubscriberOnly);

	private static BindingBase SpentAmountBinding => BindingBase.Create(static (Deductible d) => d.SpentAmount);

	private static BindingBase OutOfAmountBinding => BindingBase.Create(static (Deductible d) => d.OutOfAmount);

	private static BindingBase ProgressBinding => BindingBase.Create(static (Deductible d) => d.Progress);

	private static BindingBase HasCarryOverBinding => BindingBase.Create(static (Deductible d) => d.HasCarryOver);

	private static BindingBase CarryOverAmountBinding => BindingBase.Create(static (Deductible d) => d.CarryOverAmount);

	private static BindingBase IsDeductibleMetBinding => BindingBase.Create(static (Deductible d) => d.IsDeductibleMet);

	/// <summary>
	/// Like the tooltip binding, this reads Value so the target gets the inner text rather than the
	/// wrapper object.
	/// </summary>
	private static BindingBase DeductibleMetUnmetTextBinding => BindingBase.Create(static (Deductible d) => d.DeductibleMetUnmetText.Value);

	private static BindingBase IsEmbeddedBinding => BindingBase.Create(static (Deductible d) => d.IsEmbedded);

	/// <summary>
	/// Binds the whole IndividualUsageList collection in one step, not a single item or a count.
	/// </summary>
	private static BindingBase IndividualUsageListBinding => BindingBase.Create(static (Deductible d) => d.IndividualUsageList);
}

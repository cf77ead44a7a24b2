/*
 * Builds the visual tree for one expense-type segment: a padded grid holding a centered label
 * registered under the name "content". The grid takes its binding context from the templated
 * parent's Content, and the label shows that object's ExpenseType through a converter. A
 * Checked/Unchecked visual state group retargets the label's text colour and font by name.
 * Resources are resolved through LookupResource.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace Bradadex.Member.Mobile.Views.BenefitsAndCoverage.Subviews;

/// <summary>
/// Represents my purse card view displaying balance details.
/// </summary>
public partial class MyPurseBalanceCard : ContentView
{
	private Grid CreateExpenseTypeSegmentContent()
	{
		var content = new Label
		{
			StyleId = "content",
			HorizontalOptions = LayoutOptions.Fill,
			HorizontalTextAlignment = TextAlignment.Center,
			VerticalOptions = LayoutOptions.Fill,
			VerticalTextAlignment = TextAlignment.Center,
		};

		var grid = new Grid
		{
			Padding = new Thickness(22, 6),
		};

		// The grid needs its own name scope so the setters' TargetName "content" resolves to this
		// label.
		var nameScope = new NameScope();
		NameScope.SetNameScope(grid, nameScope);
		((INameScope)nameScope).RegisterName("content", content);

		// Because of this binding, the ExpenseType path below is read from the templated parent's
		// Content, not from this view's binding context.
		grid.SetBinding(BindableObject.BindingContextProperty, new Binding("Content", source: RelativeBindingSource.TemplatedParent));

		var checkedState = new VisualState { Name = "Checked" };
		checkedState.Setters.Add(new Setter
		{
			TargetName = "content",
			Property = Label.TextColorProperty,
			Value = LookupResource("White"),
		});
		checkedState.Setters.Add(new Setter
		{
			TargetName = "content",
			Property = Label.FontFamilyProperty,
			Value = "SourceSansProBold",
		});

		var uncheckedState = new VisualState { Name = "Unchecked" };
		uncheckedState.Setters.Add(new Setter
		{
			TargetName = "content",
			Property = Label.TextColorProperty,
			Value = LookupResource("Gray-600"),
		});
		uncheckedState.Setters.Add(new Setter
		{
			TargetName = "content",
			Property = Label.FontFamilyProperty,
			Value = "SourceSansProBold",
		});

		var checkedStates = new VisualStateGroup { Name = "CheckedStates" };
		checkedStates.States.Add(checkedState);
		checkedStates.States.Add(uncheckedState);

		// The states take effect only when something moves the grid to the state names "Checked"
		// or "Unchecked".
		VisualStateManager.SetVisualStateGroups(grid, new VisualStateGroupList { checkedStates });

		content.Style = (Style)LookupResource("TabLabel-Small");
		content.SetBinding(Label.TextProperty, new Binding("ExpenseType", converter: (IValueConverter)LookupResource("ExpenseTypeSegmentTitleConverter")));

		grid.Children.Add(content);
		return grid;
	}

	private object LookupResource(string key)
	{
		// The view's own resources are searched first, so a key defined here overrides the
		// application-wide entry.
		if (Resources != null && Resources.TryGetValue(key, out var value))
		{
			return value;
		}

		if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
		{
			return value;
		}

		// A key found in neither dictionary yields null, so the casts at the callers give a null
		// style or converter.
		return null;
	}
}

// The host stand-in for the phone's platform: its screen and touch. Renders a page as text (title, then labels,
// entries, buttons, web views (a PDF viewer by the file it shows) and list items in tree order, open popups after
// it) and finds what a tap or typing reaches.
// Lists have no platform to realise their rows, so each row is made from the list's item template, as the
// platform would, and kept for the next look.
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;

namespace Bradadex.Host;

public static class PageText
{
	private static readonly ConditionalWeakTable<Element, Dictionary<object, Element>> Rows = new();
	private static readonly ConditionalWeakTable<Element, object> ItemOfRow = new();
	private static readonly MethodInfo SendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic);
	private static readonly FieldInfo Properties = typeof(BindableObject).GetField("_properties", BindingFlags.Instance | BindingFlags.NonPublic);

	public static string Render(Page page, IEnumerable<Popup> popups)
	{
		var lines = new List<string> { $"== {(string.IsNullOrWhiteSpace(page.Title) ? page.GetType().Name : page.Title)} == ({page.GetType().Name})" };
		Render(page, lines);
		foreach (var popup in popups)
		{
			lines.Add($"== popup == ({popup.GetType().Name})");
			Render(popup, lines);
		}
		return string.Join(Environment.NewLine, lines);
	}

	private static void Render(Element element, List<string> lines)
	{
		foreach (var child in Children(element).Where(Shown))
		{
			if (ItemOfRow.TryGetValue(child, out _))
			{
				var row = new List<string>();
				if (Line(child) is { } own)
					row.Add(own);
				Render(child, row);
				if (row.Count > 0)
					lines.Add("- " + string.Join(" | ", row));
				continue;
			}
			if (Line(child) is { } line)
				lines.Add(line);
			Render(child, lines);
		}
	}

	private static bool Shown(Element e) => e is not VisualElement { IsVisible: false } && e is not Popup;

	/// <summary>The element and everything shown below it, in tree order (list rows included).</summary>
	public static IEnumerable<Element> Walk(Element element) =>
		new[] { element }.Concat(Children(element).Where(Shown).SelectMany(Walk));

	private static IEnumerable<Element> Children(Element element) => element switch
	{
		ListView list => ListRows(list, list.ItemsSource, list.ItemTemplate, list.Header, null, list.IsGroupingEnabled, list.GroupHeaderTemplate),
		ItemsView items => ListRows(items, items.ItemsSource, items.ItemTemplate, (items as StructuredItemsView)?.Header, items.EmptyView,
			items is GroupableItemsView { IsGrouped: true }, (items as GroupableItemsView)?.GroupHeaderTemplate),
		ViewCell cell => cell.View is { } view ? [view] : [],
		Popup popup => popup.Content is { } content ? [content] : [],
		IVisualTreeElement tree => tree.GetVisualChildren().OfType<Element>(),
		_ => [],
	};

	private static IEnumerable<Element> ListRows(Element list, IEnumerable source, DataTemplate template, object header, object empty, bool grouped, DataTemplate groupHeader)
	{
		if (header != null)
			yield return Row(list, header, null, false);
		var items = source?.Cast<object>().Where(i => i != null).ToList() ?? [];
		if (items.Count == 0 && empty != null)
			yield return Row(list, empty, null, false);
		foreach (var item in items)
		{
			if (!grouped)
				yield return Row(list, item, template, true);
			else
			{
				yield return Row(list, item, groupHeader, false);
				foreach (var member in ((IEnumerable)item).Cast<object>().Where(i => i != null))
					yield return Row(list, member, template, true);
			}
		}
	}

	// A row made from the template with the item as its binding context, under the list (so relative bindings find
	// the page); without a template, the item's text.
	private static Element Row(Element list, object item, DataTemplate template, bool isItem)
	{
		var made = Rows.GetOrCreateValue(list);
		if (made.TryGetValue(item, out var row))
			return row;
		if (template is DataTemplateSelector selector)
			template = selector.SelectTemplate(item, list);
		row = item as Element ?? template?.CreateContent() as Element;
		if (row == null)
			row = list is ListView ? new TextCell { Text = item.ToString() } : new Label { Text = item.ToString() };
		// The item is the row's context before the row joins the list, as the platform realises it.
		if (row != item)
			row.BindingContext = item;
		row.Parent ??= list;
		if (isItem)
			ItemOfRow.AddOrUpdate(row, item);
		made[item] = row;
		return row;
	}

	private static string Line(Element element) => Clean(element switch
	{
		Label label => label.FormattedText is { } formatted ? string.Concat(formatted.Spans.Select(s => s.Text)) : label.Text,
		Button button => $"[button {Name(button.Text, button.AutomationId, Paths(button, Button.CommandProperty).FirstOrDefault())}]",
		ImageButton image => $"[button {Name(image.AutomationId, SemanticProperties.GetDescription(image), Paths(image, ImageButton.CommandProperty).FirstOrDefault())}]",
		Entry { IsPassword: true } entry => $"[entry {Name(entry.Placeholder, entry.AutomationId)}: {new string('*', entry.Text?.Length ?? 0)}]",
		InputView input => $"[entry {Name(input.Placeholder, input.AutomationId)}: {input.Text}]",
		Picker picker => $"[picker {Name(picker.Title, picker.AutomationId)}: {(picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "")}]",
		CheckBox box => $"[checkbox {(box.IsChecked ? "x" : " ")} {Name(box.AutomationId, Paths(box, CheckBox.IsCheckedProperty).FirstOrDefault())}]",
		Switch toggle => $"[switch {(toggle.IsToggled ? "on" : "off")} {Name(toggle.AutomationId, Paths(toggle, Switch.IsToggledProperty).FirstOrDefault())}]",
		RadioButton radio => $"({(radio.IsChecked ? "x" : " ")}) {Name(radio.Content as string, radio.AutomationId, Paths(radio, RadioButton.IsCheckedProperty).FirstOrDefault())}",
		TextCell cell => string.IsNullOrWhiteSpace(cell.Detail) ? cell.Text : $"{cell.Text}: {cell.Detail}",
		WebView web => (web.Source as UrlWebViewSource)?.Url is var url && ShownFile(url) is { } file ? $"[pdf {file}]" : $"[web {url}]",
		_ => null,
	});

	// A viewer page given a file to show (a PDF viewer's viewer.html?file=...) shows that file.
	private static string ShownFile(string url) =>
		Uri.TryCreate(url, UriKind.Absolute, out var uri) && System.Web.HttpUtility.ParseQueryString(uri.Query)["file"] is { } file ? Path.GetFileName(file) : null;

	private static string Name(params string[] names) => names.FirstOrDefault(n => !string.IsNullOrWhiteSpace(n)) ?? "";

	private static string Clean(string text) => string.IsNullOrWhiteSpace(text) ? null : string.Join(" ", text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));

	public static bool Names(Element element, string target)
	{
		bool Is(string s) => string.Equals(Clean(s), target, StringComparison.OrdinalIgnoreCase);
		return Is(element.AutomationId) || element switch
		{
			Button b => Is(b.Text),
			Label l => Is(Line(l)) || l.FormattedText?.Spans.Any(s => Is(s.Text)) == true,
			InputView i => Is(i.Placeholder) || Is(FieldTitle(i)),
			Picker p => Is(p.Title),
			RadioButton r => Is(r.Content as string),
			TextCell c => Is(c.Text),
			_ => false,
		};
	}

	// The paths of the bindings on the view, on its tap recognizers and of its data triggers (a compiled binding's from
	// the names of its parts): they name a view that has no text or name.
	private static IEnumerable<string> Paths(Element element, BindableProperty property = null) =>
		new BindableObject[] { element }.Concat((element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>() ?? [])
			.SelectMany(o => ((IDictionary)Properties.GetValue(o))?.Values.Cast<object>() ?? [])
			.Where(context => property == null || Field(context, "Property") == property)
			.Select(context => Field(context, "Bindings")).Select(list => list?.GetType().GetMethod("GetValue", System.Type.EmptyTypes)!.Invoke(list, null) as BindingBase)
			.Concat(property == null ? (element as VisualElement)?.Triggers.OfType<DataTrigger>().Select(t => t.Binding) ?? [] : [])
			.Select(binding => binding is Binding b ? b.Path : Field(binding, "_handlers") is Array parts ? string.Join(".", parts.Cast<object>().Select(p => p.GetType().GetProperty("PropertyName")!.GetValue(p))) : null)
			.Where(path => !string.IsNullOrEmpty(path) && path != ".");

	private static object Field(object owner, string name) => owner?.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(owner);

	/// <summary>The views the text, AutomationId or binding path names, in tree order; "name#n" is the n-th of them.</summary>
	public static IEnumerable<Element> Named(Element root, string target, Func<Element, bool> kind = null)
	{
		bool Fits(Element e) => kind?.Invoke(e) ?? true;
		var named = Walk(root).Where(e => Names(e, target) && Fits(e)).ToList();
		// A binding's path names a view when no text or name does.
		if (named.Count == 0)
			named = Walk(root).Where(e => Paths(e).Contains(target, StringComparer.OrdinalIgnoreCase) && Fits(e)).ToList();
		var at = target.LastIndexOf('#');
		// A name with a # of its own (e.g. "Capital Pharmacy #12") is taken whole.
		if (named.Count > 0 || at <= 0 || !int.TryParse(target[(at + 1)..], out var n) || n < 1)
			return named;
		return Named(root, target[..at], kind).Skip(n - 1).Take(1);
	}

	/// <summary>Taps what the text, AutomationId or binding path names (the first in tree order that reacts); false if nothing does.</summary>
	public static bool Tap(Element root, string target)
	{
		foreach (var element in Named(root, target))
		{
			if (Disabled(element))
				continue;
			// An input-transparent view takes no touch: it goes on to what holds it.
			switch (Transparent(element) ? null : element)
			{
				case IButton button:
					button.Pressed();
					button.Released();
					button.Clicked();
					return true;
				case CheckBox box:
					box.IsChecked = !box.IsChecked;
					return true;
				case Switch toggle:
					toggle.IsToggled = !toggle.IsToggled;
					return true;
				case RadioButton radio:
					radio.IsChecked = true;
					return true;
			}
			// A tapped span of a label, else a view laid over it, else the innermost element that reacts (a tap
			// recognizer, a radio button's template, a swipe action), else the list row it is in.
			var span = (Transparent(element) ? null : element as Label)?.FormattedText?.Spans.FirstOrDefault(s => string.Equals(Clean(s.Text), target, StringComparison.OrdinalIgnoreCase));
			if (span?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is { } spanTap)
			{
				SendTapped.Invoke(spanTap, [element, null]);
				return true;
			}
			// What lies on top takes the tap: the outermost view laid over the element or one of its parents.
			View cover = null;
			for (var e = element; e != null && e is not Page; e = e.Parent)
				cover = Overlay(e) ?? cover;
			if (cover != null)
			{
				SendTapped.Invoke(Tapper(cover), [cover, null]);
				return true;
			}
			for (var e = element; e != null && e is not Page; e = e.Parent)
			{
				if (Transparent(e))
					continue;
				if (e is RadioButton templated)
				{
					templated.IsChecked = true;
					return true;
				}
				if (e is Microsoft.Maui.Controls.ISwipeItem swipe)
				{
					swipe.OnInvoked();
					return true;
				}
				if (e is View view && Tapper(view) is { } tap)
				{
					SendTapped.Invoke(tap, [view, null]);
					return true;
				}
				if (ItemOfRow.TryGetValue(e, out var item))
				{
					if (Select(e.Parent, item, e))
						return true;
					break;
				}
			}
			// Nothing above it reacts: what reacts inside it does (a composite control's own field).
			if (Walk(element).Skip(1).OfType<View>().FirstOrDefault(v => Tapper(v) != null && !Disabled(v) && !Transparent(v)) is { } inner)
			{
				SendTapped.Invoke(Tapper(inner), [inner, null]);
				return true;
			}
		}
		return false;
	}

	// The title a form field control shows over its entry (its Title property), which names the entry.
	private static string FieldTitle(Element entry)
	{
		for (var e = entry.Parent; e != null && e is not Page; e = e.Parent)
			if (e.GetType().GetProperty("Title")?.GetValue(e) is string title)
				return title;
		return null;
	}

	// A disabled view takes no touch, nor does anything inside it.
	private static bool Disabled(Element element)
	{
		for (var e = element; e != null; e = e.Parent)
			if (e is VisualElement { IsEnabled: false })
				return true;
		return false;
	}

	// An input-transparent view takes no touch, nor does anything inside a layout that is so and cascades it.
	private static bool Transparent(Element element)
	{
		for (var e = element; e != null; e = e.Parent)
			if (e is VisualElement { InputTransparent: true } view && (e == element || view is Layout { CascadeInputTransparent: true }))
				return true;
		return false;
	}

	private static TapGestureRecognizer Tapper(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault(t => t.NumberOfTapsRequired <= 1);

	// A shown view laid over the element in its grid (a later child covering its cell) that takes the taps there.
	private static View Overlay(Element element)
	{
		if (element is not View view || view.Parent is not Grid grid)
			return null;
		bool Covers(int start, int span, int at) => start <= at && at < start + Math.Max(span, 1);
		return grid.Children.OfType<View>().SkipWhile(c => c != view).Skip(1).LastOrDefault(c => c.IsVisible && !c.InputTransparent && Tapper(c) != null
			&& Covers(Grid.GetRow(c), Grid.GetRowSpan(c), Grid.GetRow(view)) && Covers(Grid.GetColumn(c), Grid.GetColumnSpan(c), Grid.GetColumn(view)));
	}

	private static bool Select(Element list, object item, Element row)
	{
		switch (list)
		{
			case SelectableItemsView { SelectionMode: SelectionMode.Single } single:
				single.SelectedItem = item;
				return true;
			case SelectableItemsView { SelectionMode: SelectionMode.Multiple } multiple:
				if (!multiple.SelectedItems.Remove(item))
					multiple.SelectedItems.Add(item);
				return true;
			case ListView listView when row is Cell cell:
				var items = listView.ItemsSource?.Cast<object>().ToList() ?? [];
				listView.NotifyRowTapped(items.IndexOf(item), cell);
				return true;
		}
		return false;
	}

	/// <summary>The entries and pickers the target names, or the first inside a control it names.</summary>
	public static IEnumerable<Element> Entries(Element root, string target) => Named(root, target, e => Field(e) != null).Select(Field).Distinct();

	private static Element Field(Element element) => Walk(element).FirstOrDefault(e => e is InputView or Picker);

	/// <summary>
	/// Types into the entry (or picks in the picker) the AutomationId, placeholder, title or binding path names: the
	/// field takes the focus, gets the text and leaves the focus again, as under a finger.
	/// </summary>
	public static bool Type(Element root, string target, string text)
	{
		if (Entries(root, target).FirstOrDefault() is not VisualElement field)
			return false;
		((Microsoft.Maui.IView)field).IsFocused = true;
		try
		{
			switch (field)
			{
				case InputView input:
					input.Text = text;
					break;
				case Picker picker:
					var index = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, text, StringComparison.OrdinalIgnoreCase)));
					if (index < 0)
						throw new InvalidOperationException($"'{text}' is not among {string.Join(", ", picker.Items)}");
					picker.SelectedIndex = index;
					break;
			}
		}
		finally
		{
			((Microsoft.Maui.IView)field).IsFocused = false;
		}
		return true;
	}
}

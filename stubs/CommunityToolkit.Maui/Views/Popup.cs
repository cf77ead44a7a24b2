// Stand-in for the CommunityToolkit.Maui package (not served here): Popup (the v1 API). Headless, a popup is
// open while it is a logical child of the page it was shown on (PopupExtensions); Close/CloseAsync raise Closed,
// take it off the page and hand the result to ShowPopupAsync.
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

[ContentProperty(nameof(Content))]
public class Popup : Element
{
	View? content;
	Page? page;
	TaskCompletionSource<object?>? result;

	public event EventHandler<PopupOpenedEventArgs>? Opened;

	public event EventHandler<PopupClosedEventArgs>? Closed;

	public View? Content
	{
		get => content;
		set
		{
			if (ReferenceEquals(content, value))
				return;

			if (content is not null)
				RemoveLogicalChild(content);
			content = value;
			if (content is not null)
				AddLogicalChild(content);
			OnPropertyChanged();
		}
	}

	public bool CanBeDismissedByTappingOutsideOfPopup { get; set; } = true;

	public void Close(object? result = null) => _ = OnClosed(result, false);

	public Task CloseAsync(object? result = null, CancellationToken token = default) => OnClosed(result, false, token);

	// A tap outside the popup: it closes (with no result) only if CanBeDismissedByTappingOutsideOfPopup.
	public Task DismissByTappingOutsideAsync(CancellationToken token = default) =>
		CanBeDismissedByTappingOutsideOfPopup ? OnClosed(null, true, token) : Task.CompletedTask;

	protected virtual Task OnClosed(object? result, bool wasDismissedByTappingOutsideOfPopup, CancellationToken token = default)
	{
		token.ThrowIfCancellationRequested();
		if (page is not { } shownOn || this.result is not { } pending)
			return Task.CompletedTask;

		Closed?.Invoke(this, new PopupClosedEventArgs(result, wasDismissedByTappingOutsideOfPopup));

		page = null;
		this.result = null;
		shownOn.RemoveLogicalChild(this);
		pending.TrySetResult(result);
		return Task.CompletedTask;
	}

	internal Task<object?> Open(Page page)
	{
		if (this.page is not null)
			throw new InvalidOperationException("This popup is already open.");

		this.page = page;
		result = new TaskCompletionSource<object?>();
		page.AddLogicalChild(this);
		Opened?.Invoke(this, new PopupOpenedEventArgs());
		return result.Task;
	}
}

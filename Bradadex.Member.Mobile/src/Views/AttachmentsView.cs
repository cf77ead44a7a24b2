/*
 * Builds attachment rows by hand instead of using a bound item list. Each rebuild clears the stack
 * and creates one row per AttachmentModel, taken from the template selector. A row is rebuilt when
 * Attachments or CanDelete is set, and also whenever an observable Attachments collection raises
 * CollectionChanged. Items that are not AttachmentModel are skipped, and a null list gives no
 * rows.
 */
using System.Collections;
using System.Windows.Input;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// Lists attached files, each row the attachment template its state selects; a row's delete and
/// save taps reach this view's commands with the attachment id (as text) where CanDelete or
/// CanSave allows them. DeleteCommand and DeleteAttachmentTappedCommand are the same command under
/// the names its two callers use.
/// </summary>
public class AttachmentsView : ContentView
{
	/// <summary>
	/// Only Attachments and CanDelete trigger a rebuild; the rest are plain values that the row
	/// templates can read.
	/// </summary>
	public static readonly BindableProperty AttachmentsProperty = BindableProperty.Create(nameof(Attachments), typeof(IEnumerable), typeof(AttachmentsView), null, propertyChanged: (b, o, n) => ((AttachmentsView)b).Refresh());
	public static readonly BindableProperty CanDeleteProperty = BindableProperty.Create(nameof(CanDelete), typeof(bool), typeof(AttachmentsView), true, propertyChanged: (b, o, n) => ((AttachmentsView)b).Refresh());
	public static readonly BindableProperty CanSaveProperty = BindableProperty.Create(nameof(CanSave), typeof(bool), typeof(AttachmentsView), false);
	public static readonly BindableProperty ContactUsAutomationIdProperty = BindableProperty.Create(nameof(ContactUsAutomationId), typeof(string), typeof(AttachmentsView), null);
	public static readonly BindableProperty ContactUsTappedCommandProperty = BindableProperty.Create(nameof(ContactUsTappedCommand), typeof(ICommand), typeof(AttachmentsView), null);
	public static readonly BindableProperty DeleteAttachmentAutomationIdProperty = BindableProperty.Create(nameof(DeleteAttachmentAutomationId), typeof(string), typeof(AttachmentsView), null);
	public static readonly BindableProperty DeleteAttachmentTappedCommandProperty = BindableProperty.Create(nameof(DeleteAttachmentTappedCommand), typeof(ICommand), typeof(AttachmentsView), null);
	public static readonly BindableProperty SaveAttachmentTappedCommandProperty = BindableProperty.Create(nameof(SaveAttachmentTappedCommand), typeof(ICommand), typeof(AttachmentsView), null);
	/// <summary>
	/// Setting DeleteCommand copies the new value into DeleteAttachmentTappedCommand. The copy runs
	/// one way only: setting DeleteAttachmentTappedCommand directly leaves DeleteCommand unchanged.
	/// </summary>
	public static readonly BindableProperty DeleteCommandProperty = BindableProperty.Create(nameof(DeleteCommand), typeof(ICommand), typeof(AttachmentsView), null, propertyChanged: (b, o, n) => ((AttachmentsView)b).DeleteAttachmentTappedCommand = (ICommand)n);

	private readonly VerticalStackLayout _rows = new() { Spacing = 8 };
	/// <summary>
	/// The selector receives this view as its container when picking each row's template.
	/// </summary>
	private readonly SecureMessage.Template.AttachmentTemplateSelector _templates = new();

	public AttachmentsView() => Content = _rows;

	public IEnumerable Attachments { get => (IEnumerable)GetValue(AttachmentsProperty); set => SetValue(AttachmentsProperty, value); }
	public bool CanDelete { get => (bool)GetValue(CanDeleteProperty); set => SetValue(CanDeleteProperty, value); }
	public bool CanSave { get => (bool)GetValue(CanSaveProperty); set => SetValue(CanSaveProperty, value); }
	public string ContactUsAutomationId { get => (string)GetValue(ContactUsAutomationIdProperty); set => SetValue(ContactUsAutomationIdProperty, value); }
	public ICommand ContactUsTappedCommand { get => (ICommand)GetValue(ContactUsTappedCommandProperty); set => SetValue(ContactUsTappedCommandProperty, value); }
	public string DeleteAttachmentAutomationId { get => (string)GetValue(DeleteAttachmentAutomationIdProperty); set => SetValue(DeleteAttachmentAutomationIdProperty, value); }
	public ICommand DeleteAttachmentTappedCommand { get => (ICommand)GetValue(DeleteAttachmentTappedCommandProperty); set => SetValue(DeleteAttachmentTappedCommandProperty, value); }
	public ICommand SaveAttachmentTappedCommand { get => (ICommand)GetValue(SaveAttachmentTappedCommandProperty); set => SetValue(SaveAttachmentTappedCommandProperty, value); }
	public ICommand DeleteCommand { get => (ICommand)GetValue(DeleteCommandProperty); set => SetValue(DeleteCommandProperty, value); }

	private void Refresh()
	{
		if (Attachments is System.Collections.Specialized.INotifyCollectionChanged observable)
		{
			// Removing the handler before adding it keeps exactly one subscription, even though
			// every collection change calls Refresh again.
			observable.CollectionChanged -= OnAttachmentsChanged;
			observable.CollectionChanged += OnAttachmentsChanged;
		}

		// The rows are always rebuilt from scratch. Nothing is diffed, so one added item recreates
		// every row.
		_rows.Children.Clear();
		foreach (var attachment in Attachments?.OfType<AttachmentModel>() ?? [])
		{
			// The selected template's content is cast to View, so it must create a View.
			var row = (View)_templates.SelectTemplate(attachment, this).CreateContent();
			// Each row binds to its own attachment, not to the view's context.
			row.BindingContext = attachment;
			_rows.Children.Add(row);
		}
	}

	private void OnAttachmentsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
	{
		// Events from a collection that is no longer Attachments are ignored, so a replaced list
		// cannot rebuild the rows.
		if (ReferenceEquals(sender, Attachments))
			Refresh();
	}
}

/*
 * A layout holding one button that shows Date as MM/dd/yyyy. Tapping the button opens the app's
 * date dialog through IDialogService, starting from Date and limited by MinimumDate. The chosen
 * date is written back to Date on the main thread, and Date binds two-way by default, so the
 * result reaches the bound source. The button copies the container's alignment and size requests
 * through bindings, and IsError switches it between a normal style and an error style.
 */
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.Controls
{
    public class DatePicker : BasicLayout
    {
        public static readonly BindableProperty DateProperty = BindableProperty.Create(nameof(Date), typeof(DateTime), typeof(DatePicker), Dialog.DatePicker.Today, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty MinimumDateProperty = BindableProperty.Create(nameof(MinimumDate), typeof(DateTime), typeof(DatePicker), Dialog.DatePicker.DefaultMinDate);

        public static readonly BindableProperty IsErrorProperty = BindableProperty.Create(nameof(IsError), typeof(bool), typeof(DatePicker), false);

        public DateTime? Date
        {
            get => (DateTime?)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public DateTime MinimumDate
        {
            get => (DateTime)GetValue(MinimumDateProperty);
            set => SetValue(MinimumDateProperty, value);
        }

        public bool IsError
        {
            get => (bool)GetValue(IsErrorProperty);
            set => SetValue(IsErrorProperty, value);
        }

        public DatePicker()
        {
            // The dialog service is resolved on each tap; if there is no current application or no
            // registered IDialogService, the null-conditional chain makes the tap do nothing.
            var button = new BradadexButton
            {
                Command = new Command(() => IPlatformApplication.Current?.Services
                    .GetService<IDialogService>()?.DisplayDatePickerAsync(Date, MinimumDate)
                    .ContinueWith(datePickerTask =>
                    {
                        // Date changes only when the task succeeds with a non-null result; a
                        // faulted or cancelled task, or a null result, leaves it as it was.
                        // ContinueWith can run off the UI thread, so the assignment is posted to
                        // the main thread.
                        if (datePickerTask is { IsCompletedSuccessfully: true, Result: { } time })
                            MainThread.BeginInvokeOnMainThread(() => Date = time);
                    }))
            }
            .Bind(HorizontalOptionsProperty, new Binding(nameof(HorizontalOptions), source: this))
            .Bind(VerticalOptionsProperty, new Binding(nameof(VerticalOptions), source: this))
            .Bind(WidthRequestProperty, new Binding(nameof(WidthRequest), source: this))
            .Bind(MinimumWidthRequestProperty, new Binding(nameof(MinimumWidthRequest), source: this))
            .Bind(MaximumWidthRequestProperty, new Binding(nameof(MaximumWidthRequest), source: this))
            .Bind(HeightRequestProperty, new Binding(nameof(HeightRequest), source: this))
            .Bind(MinimumHeightRequestProperty, new Binding(nameof(MinimumHeightRequest), source: this))
            .Bind(MaximumHeightRequestProperty, new Binding(nameof(MaximumHeightRequest), source: this))
            .Bind(BradadexButton.TextProperty, new Binding(nameof(Date), stringFormat: "{0:MM/dd/yyyy}", source: this)
            {
                FallbackValue = string.Empty,
            })
            .AddTriggers(
            [
                new DataTrigger(typeof(BradadexButton))
                {
                    // The two triggers cover both IsError values. False applies the resource named
                    // "DatePicker" and true applies "DatePicker-Error". Both styles are looked up
                    // once, when the control is constructed.
                    Binding = new Binding(nameof(IsError), source: this),
                    Value = false,
                    Setters =
                    {
                        new Setter
                        {
                            Property = StyleProperty,
                            Value = ResourcesHelper.GetValue<Style>(nameof(Dialog.DatePicker))
                        }
                    }
                },
                new DataTrigger(typeof(BradadexButton))
                {
                    Binding = new Binding(nameof(IsError), source: this),
                    Value = true,
                    Setters =
                    {
                        new Setter
                        {
                            Property = StyleProperty,
                            Value = ResourcesHelper.GetValue<Style>($"{nameof(Dialog.DatePicker)}-Error")
                        }
                    }
                }
            ]);

            // The button is the only child, so the size and alignment set on this layout reach it
            // only through the bindings above.
            Children.Add(button);
        }
    }
}

/*
 * A tappable on/off switch built on a Grid. A tap flips IsToggled and passes the new value to
 * ToggledCommand. Every change to IsToggled, whether from a tap or a binding, runs UpdateState,
 * which moves the thumb and sets the "On" or "Off" visual state.
 */
using Microsoft.Maui.Controls.Shapes;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls
{
    public partial class PlainSwitch : Grid
    {
        public static readonly BindableProperty IsToggledProperty =
            BindableProperty.Create(nameof(IsToggled),
                typeof(bool), typeof(PlainSwitch), false, BindingMode.OneWay, null, (bindable, _, _) =>
                {
                    if (bindable is PlainSwitch control)
                    {
                        control.UpdateState();
                    }
                });

        public static readonly BindableProperty OnColorProperty =
            BindableProperty.Create(nameof(OnColor),
                typeof(Color), typeof(PlainSwitch));

        public static readonly BindableProperty ToggledCommandProperty =
            BindableProperty.Create(nameof(ToggledCommand),
                typeof(ICommand), typeof(PlainSwitch));

        public PlainSwitch()
        {
            InitializeComponent();

            // The changed callback does not fire for the unchanged default false, so this call
            // applies the initial Off layout.
            UpdateState();
        }

        public bool IsToggled
        {
            set { SetValue(IsToggledProperty, value); }
            get { return (bool)GetValue(IsToggledProperty); }
        }

        public Color OnColor
        {
            set { SetValue(OnColorProperty, value); }
            get { return (Color)GetValue(OnColorProperty); }
        }

        public ICommand ToggledCommand
        {
            set { SetValue(ToggledCommandProperty, value); }
            get { return (ICommand)GetValue(ToggledCommandProperty); }
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            IsToggled = !IsToggled;
            // This runs after the flip, so the command gets the new state: tapping while off
            // passes true.
            ToggledCommand?.Execute(IsToggled);
        }

        public void UpdateState()
        {
            if (IsToggled)
            {
                Thumb.HorizontalOptions = LayoutOptions.End;
                // OnColor has no change callback, so a new OnColor only shows on the next
                // UpdateState. The Off branch does not reset this color.
                BorderBackground.BackgroundColor = OnColor;
                VisualStateManager.GoToState(this, "On");
                return;
            }

            Thumb.HorizontalOptions = LayoutOptions.Start;
            VisualStateManager.GoToState(this, "Off");
        }
    }
}

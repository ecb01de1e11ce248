// Stand-in for Syncfusion's buttons (Syncfusion.Buttons.XForms, not served): SfButton is
// a plain Button; the check box keeps IsChecked, flips it on a click and reports the change.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class SfButton : Button
    {
    }

    public class StateChangedEventArgs : EventArgs
    {
        public bool? IsChecked { get; set; }
    }

    public class ToggleButton : SfButton
    {
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(ToggleButton), false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((ToggleButton)bindable).StateChanged?.Invoke(bindable,
                    new StateChangedEventArgs { IsChecked = (bool)newValue }));

        public ToggleButton()
        {
            Clicked += (sender, e) => IsChecked = !IsChecked;
        }

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public Color CheckedColor { get; set; }
    }

    public class SfCheckBox : ToggleButton
    {
    }
}

// Stand-in for Syncfusion's SfTextInputLayout (Syncfusion.Core.XForms, not served): a
// captioned holder of one input view with optional leading and trailing views. Its
// views are its children, so they share the page's bindings.
using Xamarin.Forms;

namespace Syncfusion.XForms.TextInputLayout
{
    public enum ViewPosition
    {
        Inside,
        Outside
    }

    public class LabelStyle
    {
        public string FontFamily { get; set; }
        public double FontSize { get; set; }
    }

    [ContentProperty(nameof(InputView))]
    public class SfTextInputLayout : StackLayout
    {
        /// <summary>
        /// Hint, HasError and ErrorText are only stored: this stub draws no caption, error text or
        /// length counter, where Syncfusion's control shows them around the input view; Arrange
        /// also ignores CharMaxLength and the leading and trailing positions.
        /// </summary>
        public static readonly BindableProperty HintProperty =
            BindableProperty.Create(nameof(Hint), typeof(string), typeof(SfTextInputLayout));
        public static readonly BindableProperty HasErrorProperty =
            BindableProperty.Create(nameof(HasError), typeof(bool), typeof(SfTextInputLayout), false);
        public static readonly BindableProperty ErrorTextProperty =
            BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(SfTextInputLayout));

        private View _inputView;
        private View _leadingView;
        private View _trailingView;

        public SfTextInputLayout()
        {
            Orientation = StackOrientation.Horizontal;
        }

        public string Hint
        {
            get => (string)GetValue(HintProperty);
            set => SetValue(HintProperty, value);
        }

        public bool HasError
        {
            get => (bool)GetValue(HasErrorProperty);
            set => SetValue(HasErrorProperty, value);
        }

        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }

        public int CharMaxLength { get; set; }

        public ViewPosition LeadingViewPosition { get; set; }

        public ViewPosition TrailingViewPosition { get; set; }

        public View InputView
        {
            get => _inputView;
            set { _inputView = value; Arrange(); }
        }

        public View LeadingView
        {
            get => _leadingView;
            set { _leadingView = value; Arrange(); }
        }

        public View TrailingView
        {
            get => _trailingView;
            set { _trailingView = value; Arrange(); }
        }

        private void Arrange()
        {
            Children.Clear();
            foreach (var view in new[] { _leadingView, _inputView, _trailingView })
                if (view != null)
                    Children.Add(view);
        }
    }
}

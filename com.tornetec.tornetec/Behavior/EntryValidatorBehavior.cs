/*
 * Validates an entry's text each time it changes, using only the checks switched on by the IsCheck
 * flags. The result goes out through two bindable properties that a page can bind a label to.
 * Attaching the behaviour hooks TextChanged and detaching it unhooks the handler, so the entry
 * keeps no reference to the behaviour afterwards.
 */
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace com.tornetec.tornetec.Behavior
{
    /// <summary>
    /// Checks an entry's text on every change and exposes the first rule it breaks as Message,
    /// with IsVisibleMessage telling whether there is one.
    /// </summary>
    public class EntryValidatorBehavior : Behavior<Entry>
    {
        public static readonly BindableProperty MessageProperty =
            BindableProperty.Create(nameof(Message), typeof(string), typeof(EntryValidatorBehavior));
        public static readonly BindableProperty IsVisibleMessageProperty =
            BindableProperty.Create(nameof(IsVisibleMessage), typeof(bool), typeof(EntryValidatorBehavior), false);

        /// <summary>
        /// These are plain properties, meant to be set once in XAML. They are not bindable, so
        /// changing one later does not re-run validation.
        /// </summary>
        public bool IsCheckEmpty { get; set; }
        public bool IsCheckAlphaName { get; set; }
        public bool IsCheckNumber { get; set; }
        public bool IsCheckEmail { get; set; }

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        public bool IsVisibleMessage
        {
            get => (bool)GetValue(IsVisibleMessageProperty);
            set => SetValue(IsVisibleMessageProperty, value);
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // A cleared entry can report null; it is treated as empty so that Trim does not throw.
            Message = Validate(e.NewTextValue ?? string.Empty);
            // A null Message means the text is valid. For example, "abc" with IsCheckNumber on
            // gives "Solo se permiten números" and sets IsVisibleMessage to true.
            IsVisibleMessage = Message != null;
        }

        private string Validate(string text)
        {
            // Checks run in this order and the first failure wins. Text made only of spaces counts
            // as empty, and when IsCheckEmpty is off it passes without any other check running.
            if (text.Trim().Length == 0)
                return IsCheckEmpty ? "Campo obligatorio" : null;
            // \p{L} matches any Unicode letter, so accented names pass, while digits and
            // punctuation fail.
            if (IsCheckAlphaName && !Regex.IsMatch(text, @"^[\p{L}\s]+$"))
                return "Solo se permiten letras";
            if (IsCheckNumber && !Regex.IsMatch(text, @"^[0-9]+$"))
                return "Solo se permiten números";
            if (IsCheckEmail && !Regex.IsMatch(text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                return "Correo electrónico no válido";
            return null;
        }
    }
}

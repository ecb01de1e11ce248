// Stand-in for the phone that runs the app (the Android head with its renderer): it starts
// Forms and the app, shows the page on screen as numbered text lines and takes taps,
// typing, focus, picks and the back key. Alerts and action sheets wait for the next line.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using com.tornetec.tornetec;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DeviceStandIn
{
    public class Phone : IDisposable
    {
        private readonly PhoneContext _context = new PhoneContext();
        private readonly List<Element> _shown = new List<Element>();
        private AlertArguments _alert;
        private ActionSheetArguments _sheet;

        private Phone()
        {
            // Forms sends alerts and action sheets as these messages, and on Android the platform
            // turns them into dialogs. Here they are only stored, listed by Screen and answered by
            // the next command line.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => _alert = args);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => _sheet = args);
        }

        public App App { get; private set; }

        public bool Closed { get; private set; }

        /// <summary>
        /// Starts Forms and the app with its files in the given folder.
        /// </summary>
        public static Phone Start(string folder)
        {
            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            var phone = new Phone();
            phone.Run(() =>
            {
                phone.App = new App(new HostInitializer(folder, () => phone.Closed = true));
                phone.App.DescendantAdded += (sender, e) => EnablePage(e.Element);
                EnablePage(phone.App.MainPage);
                foreach (var page in phone.App.MainPage.Navigation.NavigationStack)
                    EnablePage(page);
            });
            return phone;
        }

        /// <summary>
        /// Runs one command, or answers the alert on screen, then tells what the screen shows.
        /// </summary>
        public string Do(string line)
        {
            try
            {
                Run(() => Execute(line.Trim()));
                return Screen();
            }
            catch (Exception ex)
            {
                return $"Error: {ex.Message}\n{Screen()}";
            }
        }

        public string Screen()
        {
            var screen = new StringBuilder();
            _shown.Clear();
            var page = CurrentPage;
            screen.AppendLine($"== {page.Title ?? page.GetType().Name} ==");
            Show(page, screen);
            if (_alert != null)
                screen.AppendLine($"!! {_alert.Title}: {_alert.Message} [{string.Join(" / ", new[] { _alert.Accept, _alert.Cancel }.Where(b => b != null))}]");
            if (_sheet != null)
                screen.AppendLine($"!! {_sheet.Title}: {string.Join(", ", _sheet.Buttons.Select((b, i) => $"{i + 1} {b}"))} [{_sheet.Cancel}]");
            return screen.ToString();
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
        }

        private Page CurrentPage
        {
            get
            {
                var main = App.MainPage;
                return main.Navigation.ModalStack.LastOrDefault() ?? (main as NavigationPage)?.CurrentPage ?? main;
            }
        }

        private static void EnablePage(Element element)
        {
            if (element is Page page)
                ((IVisualElementController)page).IsPlatformEnabled = true;
        }

        private void Run(Action action)
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(_context);
            try
            {
                action();
                _context.RunUntilIdle(() => _alert != null || _sheet != null);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        private void Execute(string line)
        {
            if (_alert != null)
            {
                var alert = _alert;
                _alert = null;
                // Any line other than the Accept text, compared without case, answers false; on a
                // device the answer comes from the dialog button the user taps.
                alert.SetResult(string.Equals(line, alert.Accept, StringComparison.OrdinalIgnoreCase));
                return;
            }
            if (_sheet != null)
            {
                var sheet = _sheet;
                _sheet = null;
                var buttons = sheet.Buttons.ToList();
                // Takes either a 1-based number or a button's text, and anything else gives the
                // Cancel text. For example, "2" picks the second button.
                sheet.SetResult(int.TryParse(line, out var number) && number > 0 && number <= buttons.Count
                    ? buttons[number - 1]
                    : buttons.FirstOrDefault(b => string.Equals(b, line, StringComparison.OrdinalIgnoreCase)) ?? sheet.Cancel);
                return;
            }
            var words = line.Split(new[] { ' ' }, 3);
            switch (words[0])
            {
                case "tap":
                    Tap(Shown(words[1]));
                    break;
                case "type":
                    var input = (InputView)Shown(words[1]);
                    if (input.IsReadOnly)
                        throw new InvalidOperationException("That entry is read-only.");
                    input.Text = words.Length > 2 ? words[2] : string.Empty;
                    break;
                case "focus":
                    var controller = (IElementController)Shown(words[1]);
                    // IsFocused is set to false and then to true, so a change, and with it the
                    // Focused event, happens even when the element already counts as focused. On
                    // Android the renderer sets this only when the native view gains focus.
                    controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                    controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                    break;
                case "pick":
                    Pick(Shown(words[1]), int.Parse(words[2]));
                    break;
                case "back":
                    App.MainPage.SendBackButtonPressed();
                    break;
                default:
                    throw new ArgumentException("Commands: tap N, type N text, focus N, pick N i, back, quit.");
            }
        }

        private Element Shown(string number) => _shown[int.Parse(number) - 1];

        private static void Tap(Element element)
        {
            switch (element)
            {
                case Button button:
                    ((IButtonController)button).SendClicked();
                    break;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    break;
                case View view:
                    var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                    if (view is Label label && label.FormattedText != null)
                        taps.AddRange(label.FormattedText.Spans.SelectMany(s => s.GestureRecognizers).OfType<TapGestureRecognizer>());
                    if (taps.Count == 0)
                        throw new InvalidOperationException("Nothing happens on a tap there.");
                    foreach (var tap in taps)
                        tap.SendTapped(view);
                    break;
            }
        }

        private static void Pick(Element element, int index)
        {
            if (element is SfComboBox comboBox)
                comboBox.SelectedItem = comboBox.DataSource.Cast<object>().ElementAt(index);
            else
                ((Picker)element).SelectedIndex = index;
        }

        private void Show(Element element, StringBuilder screen)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            var line = Describe(element);
            if (line != null)
            {
                _shown.Add(element);
                screen.AppendLine($"{_shown.Count} {line}");
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Show(child, screen);
        }

        private static string Describe(Element element)
        {
            var layout = element.Parent as SfTextInputLayout;
            var error = layout != null && layout.HasError ? $" ({layout.ErrorText})" : string.Empty;
            switch (element)
            {
                case Label label:
                    return $"[label] {label.FormattedText?.ToString() ?? label.Text}";
                case Entry entry:
                    return $"[entry {layout?.Hint ?? entry.Placeholder}] {entry.Text}{error}{(entry.IsReadOnly ? " (read-only)" : string.Empty)}";
                case Editor editor:
                    return $"[editor] {editor.Text}";
                case ToggleButton check:
                    return $"[checkbox] [{(check.IsChecked ? "x" : " ")}] {check.Text}";
                case Button button:
                    return $"[button] {button.Text}{(button.IsEnabled ? string.Empty : " (disabled)")}";
                case Switch toggle:
                    return $"[switch] {(toggle.IsToggled ? "on" : "off")}";
                case SfComboBox comboBox:
                    return $"[combo {layout?.Hint}] {Display(comboBox.SelectedItem, comboBox.DisplayMemberPath)} | {Options(comboBox.DataSource, comboBox.DisplayMemberPath)}";
                case Picker picker:
                    return $"[picker {picker.Title}] {picker.SelectedItem} | {Options(picker.ItemsSource, null)}";
                case Image image:
                    return $"[image] {Source(image.Source)}";
                default:
                    return null;
            }
        }

        private static string Display(object item, string member) =>
            item == null || string.IsNullOrEmpty(member) ? item?.ToString() : item.GetType().GetProperty(member)?.GetValue(item)?.ToString();

        private static string Options(IEnumerable items, string member) =>
            string.Join("; ", (items ?? new object[0]).Cast<object>().Select((item, i) => $"{i} {Display(item, member)}"));

        private static string Source(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file:
                    return file.File;
                case StreamImageSource stream:
                    using (var data = stream.Stream(CancellationToken.None).Result)
                        return $"(stream, {data.Length} bytes)";
                default:
                    return source?.ToString();
            }
        }

        private class PhoneContext : SynchronizationContext
        {
            private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
            /// <summary>
            /// Counts async void methods started under this context, because their builder calls
            /// OperationStarted and OperationCompleted. RunUntilIdle keeps running posted
            /// continuations until that count is zero, whereas a device's UI loop never stops.
            /// </summary>
            private int _operations;

            public override void Post(SendOrPostCallback d, object state) => _queue.Add(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => d(state);

            public override void OperationStarted() => Interlocked.Increment(ref _operations);

            public override void OperationCompleted() => Interlocked.Decrement(ref _operations);

            public override SynchronizationContext CreateCopy() => this;

            /// <summary>
            /// Runs posted work until no async operation of the app is pending, or one waits
            /// for the user.
            /// </summary>
            public void RunUntilIdle(Func<bool> waitsForUser)
            {
                while (true)
                {
                    while (_queue.TryTake(out var work))
                        work();
                    if (Volatile.Read(ref _operations) == 0 || waitsForUser())
                        return;
                    // While an operation is pending, this waits at most 30 s for further posted
                    // work; a device would wait without limit.
                    if (!_queue.TryTake(out var next, TimeSpan.FromSeconds(30)))
                        throw new TimeoutException("The app did not finish its work within 30 s.");
                    next();
                }
            }
        }
    }
}

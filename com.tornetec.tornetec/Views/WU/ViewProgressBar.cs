/*
 * Draws up to five steps side by side, each shown as an image above a label, from fifteen bindable
 * step properties. Every bindable property of the class is created through Create, which hooks a
 * change handler that rebuilds the whole content with Arrange. Any step text, image or status set
 * from XAML or a binding therefore redraws the bar. Arrange throws away the previous layout and
 * calls AddStep for steps 1 to 5 in order, and AddStep leaves out each step whose text is null or
 * empty. Until some property first changes, Content stays unset and nothing is shown.
 */
using Syncfusion.XForms.ProgressBar;
using Xamarin.Forms;

namespace com.tornetec.tornetec.Views.WU
{
    /// <summary>
    /// Steps of a transfer flow: each step that has text shows its image and text, in bold
    /// while it is in progress.
    /// </summary>
    public class ViewProgressBar : ContentView
    {
        /// <summary>
        /// StepN, StepNImage and StepNStatus with the same N make up one step, and the text alone
        /// decides whether that step appears.
        /// </summary>
        public static readonly BindableProperty Step1Property = Create<string>(nameof(Step1));
        public static readonly BindableProperty Step2Property = Create<string>(nameof(Step2));
        public static readonly BindableProperty Step3Property = Create<string>(nameof(Step3));
        public static readonly BindableProperty Step4Property = Create<string>(nameof(Step4));
        public static readonly BindableProperty Step5Property = Create<string>(nameof(Step5));
        public static readonly BindableProperty Step1ImageProperty = Create<string>(nameof(Step1Image));
        public static readonly BindableProperty Step2ImageProperty = Create<string>(nameof(Step2Image));
        public static readonly BindableProperty Step3ImageProperty = Create<string>(nameof(Step3Image));
        public static readonly BindableProperty Step4ImageProperty = Create<string>(nameof(Step4Image));
        public static readonly BindableProperty Step5ImageProperty = Create<string>(nameof(Step5Image));
        /// <summary>
        /// Only StepStatus.InProgress changes the drawing, by making the label bold; every other
        /// status draws the label in normal weight.
        /// </summary>
        public static readonly BindableProperty Step1StatusProperty = Create<StepStatus>(nameof(Step1Status));
        public static readonly BindableProperty Step2StatusProperty = Create<StepStatus>(nameof(Step2Status));
        public static readonly BindableProperty Step3StatusProperty = Create<StepStatus>(nameof(Step3Status));
        public static readonly BindableProperty Step4StatusProperty = Create<StepStatus>(nameof(Step4Status));
        public static readonly BindableProperty Step5StatusProperty = Create<StepStatus>(nameof(Step5Status));
        public static readonly BindableProperty VisiblePaidProperty = Create<bool>(nameof(VisiblePaid));
        public static readonly BindableProperty VisiblePaidD2BProperty = Create<bool>(nameof(VisiblePaidD2B));
        public static readonly BindableProperty VisibleSendProperty = Create<bool>(nameof(VisibleSend));
        public static readonly BindableProperty VisibleSendApnProperty = Create<bool>(nameof(VisibleSendApn));

        public string Step1 { get => (string)GetValue(Step1Property); set => SetValue(Step1Property, value); }
        public string Step2 { get => (string)GetValue(Step2Property); set => SetValue(Step2Property, value); }
        public string Step3 { get => (string)GetValue(Step3Property); set => SetValue(Step3Property, value); }
        public string Step4 { get => (string)GetValue(Step4Property); set => SetValue(Step4Property, value); }
        public string Step5 { get => (string)GetValue(Step5Property); set => SetValue(Step5Property, value); }
        public string Step1Image { get => (string)GetValue(Step1ImageProperty); set => SetValue(Step1ImageProperty, value); }
        public string Step2Image { get => (string)GetValue(Step2ImageProperty); set => SetValue(Step2ImageProperty, value); }
        public string Step3Image { get => (string)GetValue(Step3ImageProperty); set => SetValue(Step3ImageProperty, value); }
        public string Step4Image { get => (string)GetValue(Step4ImageProperty); set => SetValue(Step4ImageProperty, value); }
        public string Step5Image { get => (string)GetValue(Step5ImageProperty); set => SetValue(Step5ImageProperty, value); }
        public StepStatus Step1Status { get => (StepStatus)GetValue(Step1StatusProperty); set => SetValue(Step1StatusProperty, value); }
        public StepStatus Step2Status { get => (StepStatus)GetValue(Step2StatusProperty); set => SetValue(Step2StatusProperty, value); }
        public StepStatus Step3Status { get => (StepStatus)GetValue(Step3StatusProperty); set => SetValue(Step3StatusProperty, value); }
        public StepStatus Step4Status { get => (StepStatus)GetValue(Step4StatusProperty); set => SetValue(Step4StatusProperty, value); }
        public StepStatus Step5Status { get => (StepStatus)GetValue(Step5StatusProperty); set => SetValue(Step5StatusProperty, value); }
        public bool VisiblePaid { get => (bool)GetValue(VisiblePaidProperty); set => SetValue(VisiblePaidProperty, value); }
        public bool VisiblePaidD2B { get => (bool)GetValue(VisiblePaidD2BProperty); set => SetValue(VisiblePaidD2BProperty, value); }
        public bool VisibleSend { get => (bool)GetValue(VisibleSendProperty); set => SetValue(VisibleSendProperty, value); }
        public bool VisibleSendApn { get => (bool)GetValue(VisibleSendApnProperty); set => SetValue(VisibleSendApnProperty, value); }

        /// <summary>
        /// Defaults are default(T): null for the texts and images, false for the bools, and the
        /// zero value of StepStatus. Forms calls propertyChanged only when the new value differs
        /// from the old one, so setting a step to the text it already has does not rebuild
        /// anything. Each real change rebuilds everything, so binding five step texts at load
        /// builds the layout five times, and only the last build holds all five values.
        /// </summary>
        private static BindableProperty Create<T>(string name) =>
            BindableProperty.Create(name, typeof(T), typeof(ViewProgressBar), default(T),
                propertyChanged: (bindable, oldValue, newValue) => ((ViewProgressBar)bindable).Arrange());

        private void Arrange()
        {
            // Each call makes a fresh layout and replaces Content with it, dropping the old views,
            // so no step view survives from one rebuild to the next.
            var steps = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center };
            // Skipped steps leave no gap. For example, with Step1 "Quote", Step2 empty and Step3
            // "Pay", the bar shows two centred columns, Quote then Pay.
            AddStep(steps, Step1, Step1Image, Step1Status);
            AddStep(steps, Step2, Step2Image, Step2Status);
            AddStep(steps, Step3, Step3Image, Step3Status);
            AddStep(steps, Step4, Step4Image, Step4Status);
            AddStep(steps, Step5, Step5Image, Step5Status);
            Content = steps;
        }

        private static void AddStep(StackLayout steps, string text, string image, StepStatus status)
        {
            if (string.IsNullOrEmpty(text))
                return;
            var step = new StackLayout();
            // The image string converts implicitly to an ImageSource, so it may name either a file
            // or an absolute URI.
            step.Children.Add(new Image { Source = image });
            step.Children.Add(new Label
            {
                Text = text,
                FontAttributes = status == StepStatus.InProgress ? FontAttributes.Bold : FontAttributes.None
            });
            steps.Children.Add(step);
        }
    }
}

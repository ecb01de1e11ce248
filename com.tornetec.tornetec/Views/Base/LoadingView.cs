/*
 * A ContentView whose only content is an ActivityIndicator. The indicator's IsRunning follows
 * IsBusyIndicator, and its IsVisible follows IsVisibleIndicator. A page binds these two properties
 * to make the spinner run and show. Both default to false, so the indicator starts stopped and
 * hidden.
 */
using Xamarin.Forms;

namespace com.tornetec.tornetec.Views.Base
{
    /// <summary>
    /// Busy indicator laid over a page while its view model works.
    /// </summary>
    public class LoadingView : ContentView
    {
        public static readonly BindableProperty IsBusyIndicatorProperty =
            BindableProperty.Create(nameof(IsBusyIndicator), typeof(bool), typeof(LoadingView), false);
        public static readonly BindableProperty IsVisibleIndicatorProperty =
            BindableProperty.Create(nameof(IsVisibleIndicator), typeof(bool), typeof(LoadingView), false);

        public LoadingView()
        {
            var indicator = new ActivityIndicator();
            // Both bindings use source: this, so they read this view's own properties and ignore
            // its BindingContext; callers set IsBusyIndicator and IsVisibleIndicator, not the
            // indicator itself.
            indicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(nameof(IsBusyIndicator), source: this));
            indicator.SetBinding(IsVisibleProperty, new Binding(nameof(IsVisibleIndicator), source: this));
            Content = indicator;
        }

        public bool IsBusyIndicator
        {
            get => (bool)GetValue(IsBusyIndicatorProperty);
            set => SetValue(IsBusyIndicatorProperty, value);
        }

        public bool IsVisibleIndicator
        {
            get => (bool)GetValue(IsVisibleIndicatorProperty);
            set => SetValue(IsVisibleIndicatorProperty, value);
        }
    }
}

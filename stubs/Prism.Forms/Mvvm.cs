// Stand-in for Prism.Forms (not served): view-model base class and the locator that
// gives a view its view model by naming convention (X.Views.Name -> X.ViewModels.NameViewModel).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Mvvm")]

namespace Prism.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutowireViewModelProperty =
            BindableProperty.CreateAttached("AutowireViewModel", typeof(bool), typeof(ViewModelLocator), false,
                propertyChanged: OnAutowireViewModelChanged);

        internal static Func<Type, object> Resolve;

        public static bool GetAutowireViewModel(BindableObject bindable) => (bool)bindable.GetValue(AutowireViewModelProperty);

        public static void SetAutowireViewModel(BindableObject bindable, bool value) => bindable.SetValue(AutowireViewModelProperty, value);

        private static void OnAutowireViewModelChanged(BindableObject view, object oldValue, object newValue)
        {
            if (!(bool)newValue)
                return;
            var viewType = view.GetType();
            // "ViewModel" is always appended, so a view named MainView looks for MainViewViewModel
            // here, whereas Prism's default resolver adds only "Model" to names ending in View and
            // finds MainViewModel.
            var viewModelType = viewType.Assembly.GetType(viewType.FullName.Replace(".Views.", ".ViewModels.") + "ViewModel");
            if (viewModelType != null)
                view.BindingContext = Resolve(viewModelType);
        }
    }
}

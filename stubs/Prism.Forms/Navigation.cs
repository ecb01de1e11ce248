// Stand-in for Prism.Forms (not served): navigation by registered page name.
// "NavigationPage/X" makes a new NavigationPage root holding X; "X" pushes X on the
// current one. View models that are INavigationAware are told as pages are shown and left,
// also when the phone's back key pops a page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Ioc;
using Xamarin.Forms;

namespace Prism.Navigation
{
    public interface INavigationParameters
    {
        void Add(string key, object value);
        bool ContainsKey(string key);
        T GetValue<T>(string key);
    }

    public class NavigationParameters : Dictionary<string, object>, INavigationParameters
    {
        public T GetValue<T>(string key) => TryGetValue(key, out var value) ? (T)value : default(T);
    }

    public interface INavigationAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);
        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface INavigationService
    {
        Task NavigateAsync(string name);
        Task NavigateAsync(string name, INavigationParameters parameters);
        Task GoBackAsync();
        Task GoBackToRootAsync();
    }

    internal class PageNavigationService : INavigationService
    {
        private readonly Application _application;
        private readonly ContainerRegistry _registry;

        public PageNavigationService(Application application, ContainerRegistry registry)
        {
            _application = application;
            _registry = registry;
        }

        private NavigationPage Navigation => (NavigationPage)_application.MainPage;

        public Task NavigateAsync(string name) => NavigateAsync(name, new NavigationParameters());

        public async Task NavigateAsync(string name, INavigationParameters parameters)
        {
            var names = name.Split('/');
            var from = (_application.MainPage as NavigationPage)?.CurrentPage;
            var page = CreatePage(names.Last());
            if (names.Length > 1 && typeof(NavigationPage).IsAssignableFrom(_registry.Pages[names[0]]))
                _application.MainPage = CreateNavigationPage(page);
            else
                await Navigation.PushAsync(page);
            Navigated(from, page, parameters);
        }

        public Task GoBackAsync() => Navigation.PopAsync();

        public Task GoBackToRootAsync() => Navigation.PopToRootAsync();

        /// <summary>
        /// Going back, by the app or the phone's back key, tells the page left and the page shown.
        /// </summary>
        private static NavigationPage CreateNavigationPage(Page root)
        {
            var navigation = new NavigationPage(root);
            navigation.Popped += (sender, e) => Navigated(e.Page, navigation.CurrentPage, new NavigationParameters());
            navigation.PoppedToRoot += (sender, e) =>
                Navigated(((PoppedToRootEventArgs)e).PoppedPages.Last(), navigation.CurrentPage, new NavigationParameters());
            return navigation;
        }

        private Page CreatePage(string name)
        {
            if (!_registry.Pages.TryGetValue(name, out var type))
                throw new ArgumentException($"Page '{name}' is not registered for navigation.");
            return (Page)Activator.CreateInstance(type);
        }

        private static void Navigated(Page from, Page to, INavigationParameters parameters)
        {
            (from?.BindingContext as INavigationAware)?.OnNavigatedFrom(parameters);
            (to.BindingContext as INavigationAware)?.OnNavigatedTo(parameters);
        }
    }
}

// Stand-in for Prism.Forms (not served): the application base class. It builds the
// Unity container, registers Prism's own services, then lets the platform and the app
// register theirs and start, as Prism does.
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Unity;
using Xamarin.Forms;

namespace Prism
{
    public interface IPlatformInitializer
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }

    public abstract class PrismApplication : Application
    {
        protected INavigationService NavigationService { get; }

        protected PrismApplication(IPlatformInitializer initializer)
        {
            var container = new UnityContainer();
            var registry = new ContainerRegistry(container);
            NavigationService = new PageNavigationService(this, registry);
            container.RegisterInstance(NavigationService);
            container.RegisterInstance<IPageDialogService>(new PageDialogService(this));
            ViewModelLocator.Resolve = type => container.Resolve(type);
            initializer?.RegisterTypes(registry);
            RegisterTypes(registry);
            OnInitialized();
        }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();
    }
}

// Stand-in for Prism.Forms (not served): the registry the app fills, handing on to Unity.
using System;
using System.Collections.Generic;
using Unity;
using Unity.Lifetime;
using Xamarin.Forms;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        IContainerRegistry Register<TFrom, TTo>() where TTo : TFrom;
        IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom;
        IContainerRegistry RegisterInstance<TInterface>(TInterface instance);
        IContainerRegistry RegisterForNavigation<TView>() where TView : Page;
    }

    internal class ContainerRegistry : IContainerRegistry
    {
        private readonly IUnityContainer _container;

        public ContainerRegistry(IUnityContainer container)
        {
            _container = container;
        }

        public Dictionary<string, Type> Pages { get; } = new Dictionary<string, Type>();

        public IContainerRegistry Register<TFrom, TTo>() where TTo : TFrom
        {
            _container.RegisterType<TFrom, TTo>();
            return this;
        }

        public IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom
        {
            _container.RegisterType<TFrom, TTo>(new ContainerControlledLifetimeManager());
            return this;
        }

        public IContainerRegistry RegisterInstance<TInterface>(TInterface instance)
        {
            _container.RegisterInstance(instance);
            return this;
        }

        public IContainerRegistry RegisterForNavigation<TView>() where TView : Page
        {
            // Only records the type under its class name, unlike Prism, which also registers the
            // page with the container for navigation.
            Pages[typeof(TView).Name] = typeof(TView);
            return this;
        }
    }
}

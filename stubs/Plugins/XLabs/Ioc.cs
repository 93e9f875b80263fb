// Stand-in for XLabs.Ioc: the simple dependency container and the static resolver the app reads services from.
using System;
using System.Collections.Generic;

namespace XLabs.Ioc
{
    public interface IResolver
    {
        /// <summary>The registered service, or null when none is registered for T.</summary>
        T Resolve<T>() where T : class;
    }

    public interface IDependencyContainer
    {
        IDependencyContainer Register<T>(T instance) where T : class;
        IDependencyContainer Register<T>(Func<IResolver, T> func) where T : class;
        IDependencyContainer Register<T, TImpl>() where T : class where TImpl : class, T, new();
        IResolver GetResolver();
    }

    public class SimpleContainer : IDependencyContainer, IResolver
    {
        readonly Dictionary<Type, Func<IResolver, object>> _services = new Dictionary<Type, Func<IResolver, object>>();

        public IDependencyContainer Register<T>(T instance) where T : class
        {
            lock (_services)
                _services[typeof(T)] = r => instance;
            return this;
        }

        public IDependencyContainer Register<T>(Func<IResolver, T> func) where T : class
        {
            lock (_services)
                _services[typeof(T)] = r => func(r);
            return this;
        }

        /// <summary>Each Resolve of T builds a new TImpl.</summary>
        public IDependencyContainer Register<T, TImpl>() where T : class where TImpl : class, T, new()
        {
            lock (_services)
                _services[typeof(T)] = r => new TImpl();
            return this;
        }

        public IResolver GetResolver()
        {
            return this;
        }

        public T Resolve<T>() where T : class
        {
            Func<IResolver, object> create;
            lock (_services)
            {
                if (!_services.TryGetValue(typeof(T), out create))
                    return null;
            }
            return (T)create(this);
        }
    }

    public static class Resolver
    {
        static IResolver _resolver;

        public static bool IsSet => _resolver != null;

        public static void SetResolver(IResolver resolver)
        {
            _resolver = resolver;
        }

        public static T Resolve<T>() where T : class
        {
            return _resolver.Resolve<T>();
        }
    }
}

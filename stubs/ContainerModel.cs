// Stand-in for Microsoft.Practices.Mobile.ContainerModel (the Mobile Application Blocks container),
// which no registry serves: only the members the program calls, written from its callers.
namespace Microsoft.Practices.Mobile.ContainerModel
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Keeps one factory per registered type and hands out one shared instance per registration.
    /// </summary>
    public class Container
    {
        private readonly Dictionary<Type, IRegistration> registrations = new Dictionary<Type, IRegistration>();

        public Registration<T> Register<T>(Func<Container, T> factory)
        {
            var registration = new Registration<T>(this, factory);
            registrations[typeof(T)] = registration;
            return registration;
        }

        public T Resolve<T>()
        {
            IRegistration registration;
            if (!registrations.TryGetValue(typeof(T), out registration))
                throw new InvalidOperationException("Type not registered in the container: " + typeof(T).FullName);
            return ((Registration<T>)registration).Instance;
        }

        private interface IRegistration
        {
        }

        public class Registration<T> : IRegistration
        {
            private readonly Container container;
            private readonly Func<Container, T> factory;
            private Action<Container, T> initializer;
            private bool created;
            private T instance;

            internal Registration(Container container, Func<Container, T> factory)
            {
                this.container = container;
                this.factory = factory;
            }

            public Registration<T> InitializedBy(Action<Container, T> initializer)
            {
                this.initializer = initializer;
                return this;
            }

            /// <summary>
            /// The instance is kept before the initializer runs, so an initializer that resolves
            /// something that resolves this type again gets the same instance.
            /// </summary>
            internal T Instance
            {
                get
                {
                    if (!created)
                    {
                        instance = factory(container);
                        created = true;
                        if (initializer != null)
                            initializer(container, instance);
                    }
                    return instance;
                }
            }
        }
    }
}

using System;
using System.Linq;

namespace PrivaZa
{
    /// <summary>
    /// Only one attribute per class and it is not inherited, so a subclass must carry its own
    /// attribute to be registered.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ServiceAttribute : Attribute
    {
        /// <summary>
        /// The parameterless constructor always overwrites these, so LazyCreation actually starts
        /// as true.
        /// </summary>
        bool promote = false;
        bool lazyCreation = false;

        /// <summary>
        /// Create a service attribute (default: Promote=false, LazyCreation=true).
        /// </summary>
        public ServiceAttribute()
        {
            promote = false;
            lazyCreation = true;
        }

        /// <summary>
        /// If value is true, the service is also offered to the parent
        /// service containers (closer to the root). If value is false (the default),
        /// the service is added only to the current service container.
        /// </summary>
        public bool Promote
        {
            get { return promote; }
            // Passed as the promote flag to IServiceContainer.AddService when the service is
            // registered.
            set { promote = value; }
        }

        /// <summary>
        /// If value is true (the default), the service instance is created
        /// only when it is first requested from the service container.
        /// If value is false, the instance is created as soon as the service
        /// is registered.
        /// </summary>
        public bool LazyCreation
        {
            get { return lazyCreation; }
            set { lazyCreation = value; }
        }
    }
}

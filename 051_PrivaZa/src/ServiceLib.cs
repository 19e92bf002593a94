using System;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace PrivaZa
{
    public static class ServiceLib
    {
        /// <summary>
        /// Static and shared by every Load call, keyed by interface, so two lazy services with the
        /// same interface, even from different assemblies, make Add throw.
        /// </summary>
        static IDictionary<Type, Type> interfaceClassMap = new Dictionary<Type, Type>();
        
        /// <summary>
        /// Returns the assembly's container, which holds the services that are not promoted, or null
        /// when the assembly has none.
        /// </summary>
        public static IServiceContainer Load(string assemblyName, IServiceProvider parentServiceProvider)
        {
            IServiceContainer serviceContainer = null;

            try
            {
                // LoadFile needs an absolute path.
                Assembly assembly = Assembly.LoadFile(assemblyName);

                // GetTypes throws ReflectionTypeLoadException if any type in the assembly cannot
                // be loaded, so no service from that file is registered.
                foreach (Type t in assembly.GetTypes())
                {
                    ServiceAttribute attr = GetServiceAttribute(t);
                    if (attr != null)
                    {
                        Type interfaceType = GetInterface(t);
                        if (interfaceType != null)
                        {
                            // One container per assembly, created only when the first qualifying
                            // class is found, so an assembly without services creates no
                            // container.
                            if (serviceContainer == null)
                                serviceContainer = new ServiceContainer(parentServiceProvider);
                            RegisterService(t, interfaceType, serviceContainer, parentServiceProvider, attr);
                        }
                    }
                }
                return serviceContainer;
            }
            catch (Exception e)
            {
                // Rethrows with the original stack trace, so a failure in one file stops the loop
                // over the remaining files.
                throw;
            }
        }

        /// <summary>
        /// Load() method given only folder and relative path of dynamic services files
        /// </summary>
        /// <param name="folder"> Application folder </param>
        /// <param name="path"> relative path to the dynamic services files, should be dynamicServices </param>
        /// <param name="parentServiceProvider"> service provider for the parent side </param>
        public static void LoadServices(string folder, string path, IServiceProvider parentServiceProvider)
        {
            // get all the dynamic service files
            string[] files = Directory.GetFiles(Path.Combine(folder, path));

            // load the services in the service files
            foreach (string file in files)
            {
                // Each file gets its own container linked to the same parent provider.
                Load(file, parentServiceProvider);
            }
        }
        
        /// <summary>
        /// Only a non-public instance constructor taking exactly one IServiceProvider is used, and
        /// null is returned when there is none.
        /// </summary>
        private static object CreateServiceProvider(Type type, IServiceProvider parentProvider)
        {
            // find a non-public constructor that takes a IServiceProvider as first argument
            var ctor = type.GetConstructor(
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance,
                null,
                new Type[] { typeof(IServiceProvider) },
                null
            );

            if (ctor != null)
            {
                // possible spot of failure for exception
                return ctor.Invoke(new object[] { parentProvider });
            }
            // ServiceContainer rejects a null instance, so a class without this constructor fails
            // on eager registration.
            return null;
        }

        /// <summary>
        /// Pick the first inherited interface from classType. We should follow the convention that a class implements a single interface.
        /// </summary>
        private static Type GetInterface(Type classType)
        {
            // The order GetInterfaces returns is not guaranteed, so a class with several
            // interfaces may be registered under any of them.
            Type[] interfaces = classType.GetInterfaces();
            if (interfaces.Length > 0)
                return interfaces[0];
            return null;
        }
        
        private static ServiceAttribute GetServiceAttribute(Type classType)
        {
            Attribute[] attrs = Attribute.GetCustomAttributes(classType, typeof(ServiceAttribute));
            if (attrs.Length > 0)
                return (ServiceAttribute)attrs[0];
            return null;
        }

        private static void RegisterService(Type classType, Type interfaceType,
            IServiceContainer serviceContainer, IServiceProvider parentServiceProvider, ServiceAttribute serviceAttr)
        {
            // The lazy path records the class in the static map before adding the callback, so the
            // callback can look it up by the requested service type.
            if (serviceAttr.LazyCreation)
            {
                // keep a mapping between service interface and type
                // so that instances may get created lazy, i.e on request only
                interfaceClassMap.Add(interfaceType, classType);

                // register the service creator callback
                serviceContainer.AddService(interfaceType,
                    (IServiceContainer container, Type serviceType) =>
                    {
                        // Runs on first request, and the container then keeps the instance it
                        // returns.
                        return CreateServiceProvider(interfaceClassMap[serviceType], parentServiceProvider);
                    },
                    serviceAttr.Promote);
            }
            else
            {
                // register the service instance now
                serviceContainer.AddService(interfaceType,
                    CreateServiceProvider(classType, parentServiceProvider), serviceAttr.Promote);
            }
        }
    }
}

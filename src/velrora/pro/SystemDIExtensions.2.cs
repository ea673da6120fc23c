using System;
using Microsoft.Extensions.DependencyInjection;
namespace velrora.pro
{
    public static class SystemDIExtensions
    {
        private static IServiceProvider _serviceProvider;
        private static IServiceScope _scope;

        /// <summary>
        /// Get Service Provider
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static IServiceProvider GetServiceProvider(this ISystemDI d)
        {
            return _serviceProvider;
        }

        /// <summary>
        /// set service provider
        /// </summary>
        /// <param name="serviceProvider"></param>
        public static void SetProvider(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        /// <summary>
        /// get service by interface type
        /// </summary>
        /// <returns></returns>
        public static object? GetService(Type serviceInterfaceType, IServiceScope? scope = null)
        {
            var provider = _serviceProvider.GetService(typeof(IServiceProvider)) as IServiceProvider;
            if (scope == null)
            {
                return provider.GetRequiredService(serviceInterfaceType);
            }

            return scope.ServiceProvider.GetRequiredService(serviceInterfaceType);
        }

        /// <summary>
        /// get service by interface type
        /// </summary>
        /// <returns></returns>
        public static object? GetService(this ISystemDI d, Type serviceInterfaceType, IServiceScope? scope = null)
        {
            return GetService(serviceInterfaceType, scope);
        }

        /// <summary>
        /// Get service by interface type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T? GetService<T>(IServiceScope? scope = null) where T : class
        {
            return (T) GetService(typeof(T), scope);
        }

        /// <summary>
        /// Get service by interface type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T? GetService<T>(this ISystemDI d, IServiceScope? scope = null) where T : class
        {
            return GetService<T>(scope);
        }
        
        /// <summary>
        /// Current dependency scope
        /// </summary>
        public static IServiceScope Scope
        {
            get
            {
                if (_scope == null)
                {
                    _scope = _serviceProvider.CreateScope();
                    return _scope;
                }

                return _scope;
            }
        }

        /// <summary>
        /// Get Service with scoped lifetime
        /// </summary>
        public static T? GetScopedService<T>(this ISystemDI d) where T : class
        {
            return GetService<T>(Scope);
        }

    }
}

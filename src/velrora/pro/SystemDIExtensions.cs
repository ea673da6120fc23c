/*
 * Keeps one process-wide service provider and resolves services from it through static calls and
 * ISystemDI extension methods. SetProvider must run before any other member, or they dereference a
 * null provider. Resolution uses GetRequiredService, so an unregistered type throws, and a scope
 * passed in takes precedence over the root provider. Scope lazily creates one shared scope and
 * reuses it for every later GetScopedService call.
 */
using Microsoft.Extensions.DependencyInjection;

namespace velrora.pro;

public static class SystemDIExtensions
{
    static IServiceProvider _serviceProvider;
    static IServiceScope _scope;
    
    /// <summary>
    /// Returns the stored provider whatever the receiver b is.
    /// </summary>
    public static IServiceProvider GetServiceProvider(this ISystemDI b) => _serviceProvider;

    public static void SetProvider(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public static object GetService(Type serviceInterfaceType, IServiceScope scope = null)
    {
        // Asks the stored provider for its own IServiceProvider registration and resolves unscoped
        // services through that.
        var sp = _serviceProvider.GetService(typeof(IServiceProvider)) as IServiceProvider;
        if (scope == null)
            return sp.GetRequiredService(serviceInterfaceType);
        return scope.ServiceProvider.GetRequiredService(serviceInterfaceType);
    }

    public static object GetService(this ISystemDI b, Type serviceInterfaceType, IServiceScope scope = null) => GetService(serviceInterfaceType, scope);

    public static T GetService<T>(IServiceScope scope = null)
        where T : class => (T)GetService(typeof(T), scope);

    public static T GetService<T>(this ISystemDI b, IServiceScope scope = null)
        where T : class => GetService<T>(scope);

    /// <summary>
    /// The scope is created on first access and cached, so every scoped service obtained through it
    /// is the same instance for the rest of the process.
    /// </summary>
    public static IServiceScope Scope { 
        get {
            if (_scope == null)
            {
                _scope = _serviceProvider.CreateScope();
                return _scope;
            }
            else 
                return _scope;
        }
    }

    public static T GetScopedService<T>(this ISystemDI b)
        where T : class => GetService<T>(Scope);
}

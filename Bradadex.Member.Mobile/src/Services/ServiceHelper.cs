/*
 * Holds the app's service provider statically, so code outside constructor injection can resolve
 * services once Initialize has run.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Bradadex.Member.Mobile.Services;

public static class ServiceHelper
{
    public static IServiceProvider Services { get; private set; }

    public static void Initialize(IServiceProvider serviceProvider)
    {
        Services = serviceProvider;
    }

    public static T GetService<T>()
    {
        // Before Initialize, or for an unregistered type, this returns default, which is null for
        // reference types.
        return Services != null ? Services.GetService<T>() : default;
    }
}

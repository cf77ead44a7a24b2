using Microsoft.Maui.Controls;
using System;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;

namespace Bradadex.Member.Mobile.Extensions;

/// <summary>
/// Extensions for the <see cref="Window"/> class.
/// </summary>
public static class WindowExtensions
{
    /// <summary>
    /// Looked up once and reused for every call.
    /// </summary>
    private static readonly PropertyInfo IsActivatedProperty;

    static WindowExtensions()
    {
        // If the property is missing, this throws on first use of the class, and the exception
        // surfaces wrapped in a TypeInitializationException.
        IsActivatedProperty = typeof(Window).GetProperty("IsActivated", BindingFlags.Instance | BindingFlags.NonPublic)
            ?? throw new ApplicationException("Cannot reflect on Window.IsActivated property");
    }

    /// <summary>
    /// Determines whether the specified <see cref="Window"/> is activated.
    /// </summary>
    /// <param name="window">The window.</param>
    /// <returns></returns>
    public static bool IsActivated(this Window? window)
    {
        // A null window counts as not activated.
        if (window == null) return false;

        var activatedValue = IsActivatedProperty.GetValue(window);
        // Any value that is not a boolean reads as false.
        return activatedValue is bool isActivatedValue && isActivatedValue;
    }
}

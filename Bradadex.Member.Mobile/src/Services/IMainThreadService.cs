using System;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using MauiMainThread = Microsoft.Maui.ApplicationModel.MainThread;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Provides a wrapper around Microsoft.Maui.ApplicationModel.MainThread for enhanced testability
/// </summary>
public interface IMainThreadService
{
    /// <summary>
    /// Executes the <see cref="System.Action">action</see> on the main thread
    /// </summary>
    /// <param name="action"><see cref="System.Action"/></param>
    /// <exception cref="ArgumentNullException"><paramref name="action"/> is <see langword="null"/></exception>
    public void BeginInvokeOnMainThread(Action action);

    /// <summary>
    /// Executes the <see cref="Func{Task}">awaitable function</see> on the main thread
    /// </summary>
    /// <param name="funcTask">The <see cref="Func{Task}"/></param>
    /// <exception cref="ArgumentNullException"><paramref name="funcTask"/> is <see langword="null"/></exception>
    public void BeginDeferredInvokeOnMainThread(Func<Task> funcTask);

    /// <summary>
    /// Executes the <see cref="System.Action">action</see> on the main thread
    /// </summary>
    /// <param name="action"><see cref="Action"/></param>
    /// <exception cref="ArgumentNullException"><paramref name="action"/> is <see langword="null"/></exception>
    public void BeginDeferredInvokeOnMainThread(Action action);

    /// <summary>
    /// Executes the <see cref="System.Action">action</see> on the main thread
    /// </summary>
    /// <param name="action"><see cref="Action"/></param>
    /// <returns>A <see cref="Task"/> that represents the execution of the action.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="action"/> is <see langword="null"/></exception>
    public Task InvokeOnMainThreadAsync(Action action);

    /// <summary>
    /// Executes the <see cref="Func{Task}">awaitable function</see> on the main thread
    /// </summary>
    /// <param name="funcTask"><see cref="Func{Task}"/> that represents the execution of the action.</param>
    /// <returns>A <see cref="Task"/> that represents the execution of the function.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="funcTask"/> is <see langword="null"/></exception>
    public Task InvokeOnMainThreadAsync(Func<Task> funcTask);

    /// <summary>
    /// Executes the <see cref="Func{T}">function</see> on the main thread
    /// </summary>
    /// <typeparam name="T">The type of the result returned by the function.</typeparam>
    /// <param name="func"><see cref="Func{T}"/></param>
    /// <returns>A <see cref="Task"/> that returns the result of the execution.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="func"/> is <see langword="null"/></exception>
    public Task<T> InvokeOnMainThreadAsync<T>(Func<T> func);

    /// <summary>
    /// Executes the <see cref="Func{Task}">funcTask</see> on the main thread
    /// </summary>
    /// <typeparam name="T">The type of the result returned by the function.</typeparam>
    /// <param name="funcTask"><see cref="Func{Task}"/></param>
    /// <returns>A <see cref="Task"/> that returns the result of the execution.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="funcTask"/> is <see langword="null"/></exception>
    public Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask);

    /// <summary>
    /// Checks if code is executing on the main thread.
    /// </summary>
    public bool IsMainThread { get; }
}

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Extensions
{
    /// <summary>
    /// Provides extension methods for <see cref="Task"/>.
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// Wraps <see cref="Task.WhenAll(IEnumerable{Task})"/> with an exception check on each task in the group.
        /// <see cref="Task{TResult}.Exception">Exceptions</see> will now be thrown to the caller.
        /// </summary>
        /// <param name="tasks"></param>
        /// <returns></returns>
        public static async Task WhenAllWithThrow(this IEnumerable<Task> tasks)
        {
            // The sequence is copied once, so the same task instances are both awaited and
            // checked in ThrowOnException.
            tasks = new List<Task>(tasks);
            await Task.WhenAll(tasks);

            // This runs only after WhenAll has completed, and it rethrows the aggregate of the
            // first faulted task in enumeration order.
            ThrowOnException(tasks);
        }

        /// <summary>
        /// Wraps <see cref="Task.WhenAll(Task[])"/> with an exception check on each task in the group.
        /// <see cref="Task{TResult}.Exception">Exceptions</see> will now be thrown to the caller.
        /// </summary>
        /// <param name="tasks"></param>
        /// <returns></returns>
        public static async Task WhenAllWithThrow(params Task[] tasks)
        {
            // The params array is passed straight through, so the same task instances are both
            // awaited and checked.
            await Task.WhenAll(tasks);

            ThrowOnException(tasks);
        }

        /// <summary>
        /// Wraps <see cref="Task.WhenAll{TResult}(Task{TResult}[])"/> with an exception check on each task in the group.
        /// <see cref="Task{TResult}.Exception">Exceptions</see> will now be thrown to the caller.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="tasks"></param>
        /// <returns></returns>
        public static async Task<TResult[]> WhenAllWithThrow<TResult>(IEnumerable<Task<TResult>> tasks)
        {
            tasks = new List<Task<TResult>>(tasks);
            // Results come back in the same order as the input tasks.
            var results = await Task.WhenAll(tasks);

            ThrowOnException(tasks);

            return results;
        }

        /// <summary>
        /// Wraps <see cref="Task.WhenAll{TResult}(Task{TResult}[])"/> with an exception check on each task in the group.
        /// <see cref="Task{TResult}.Exception">Exceptions</see> will now be thrown to the caller.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="tasks"></param>
        /// <returns></returns>
        public static async Task<TResult[]> WhenAllWithThrow<TResult>(params Task<TResult>[] tasks)
        {
            // Same contract as the sequence overload. Calling it with no arguments gives an empty
            // results array.
            var results = await Task.WhenAll(tasks);

            ThrowOnException(tasks);

            return results;
        }

        /// <summary>
        /// This throws the whole AggregateException of the first task that has one, not its inner
        /// exception, and ignores any later faulted tasks.
        /// </summary>
        private static void ThrowOnException(IEnumerable<Task> tasks)
        {
            foreach(var tsk in tasks)
            {
                if (tsk.Exception != null)
                    throw tsk.Exception;
            }
        }
    }
}

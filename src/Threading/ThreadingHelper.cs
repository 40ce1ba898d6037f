/*
 * Runs an async delegate to completion synchronously. The delegate runs on the thread pool via
 * Task.Run, so its awaits do not need the caller's synchronization context. Failures surface from
 * Wait as an AggregateException.
 */
using System;
using System.Threading.Tasks;

namespace Norvira.General.Threading
{
    public class ThreadingHelper
    {
        #region Public Methods

        public static TResult RunAsync<TResult>(Func<Task<TResult>> taskFunc)
        {
            var task = Task.Run(async () => await taskFunc());
            task.Wait();
            return task.Result;
        }

        public static void RunAsync(Func<Task> taskFunc)
        {
            var task = Task.Run(async () => await taskFunc());
            task.Wait();
        }

        #endregion Public Methods
    }
}

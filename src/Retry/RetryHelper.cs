/*
 * Runs an action or function up to RetryConfiguration.RetryCount times and blocks the thread for
 * the configured wait between failed attempts. The first success returns at once. After the last
 * failure, that exception is rethrown with its original stack trace.
 */
using System;
using System.Threading;

namespace Norvira.General.Retry
{
    public class RetryHelper
    {
        #region Public Methods

        public static void RunWithRetries(RetryConfiguration retryConfiguration, Action function)
        {
            int retryCount = retryConfiguration.RetryCount;

            while (retryCount > 0)
            {
                try
                {
                    function();
                    return;
                }
                catch
                {
                    // With a count of 3, the first two failures are swallowed and each is followed
                    // by a sleep. The third failure is rethrown without a further wait.
                    if (retryCount == 1)
                        throw;
                }

                // Thread.Sleep blocks the calling thread, so these helpers suit synchronous
                // callers only.
                Thread.Sleep(retryConfiguration.RetryWaitTimeInMilliSeconds);

                retryCount--;
            }
        }

        public static TResult RunWithRetries<TResult>(RetryConfiguration retryConfiguration, Func<TResult> function)
        {
            int retryCount = retryConfiguration.RetryCount;
            while (retryCount > 0)
            {
                try
                {
                    return function();
                }
                catch
                {
                    if (retryCount == 1)
                        throw;
                }

                Thread.Sleep(retryConfiguration.RetryWaitTimeInMilliSeconds);

                retryCount--;
            }

            throw new Exception("Was unable to perform the action succesfully");
        }

        #endregion Public Methods
    }
}

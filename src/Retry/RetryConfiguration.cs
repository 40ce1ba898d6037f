/*
 * Holds fixed retry settings: the number of attempts, which the Guard requires to be above zero,
 * and the pause between attempts in milliseconds, which is not checked.
 */
namespace Norvira.General.Retry
{
    public class RetryConfiguration
    {
        #region Public Constructors

        public RetryConfiguration(int retryCount, int retryWaitTimeInMilliSeconds)
        {
            Guard.IsGreaterThan0(retryCount, nameof(retryCount));

            RetryCount = retryCount;
            RetryWaitTimeInMilliSeconds = retryWaitTimeInMilliSeconds;
        }

        #endregion Public Constructors

        #region Public Properties

        public int RetryCount { get; }

        public int RetryWaitTimeInMilliSeconds { get; }

        #endregion Public Properties
    }
}

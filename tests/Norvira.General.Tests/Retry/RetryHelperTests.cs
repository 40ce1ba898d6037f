/*
 * Tests RetryHelper's generic and void overloads with an operation that counts its calls. A
 * success after failures must return normally. Constant failure must make exactly the configured
 * number of calls and rethrow the last exception. A zero count is rejected when the configuration
 * is built.
 */
using System;
using Norvira.General.Retry;
using Xunit;

namespace Norvira.General.Tests.Retry
{
    public class RetryHelperTests
    {
        #region Public Methods

        /// <summary>
        /// The first argument is the total number of calls, as the tests show: 3 calls, not 1 call
        /// plus 3 retries.
        /// </summary>
        private static readonly RetryConfiguration ThreeAttempts = new RetryConfiguration(3, 2);

        [Fact]
        public void RunWithRetries_ReturnsTheResultAfterFailures()
        {
            var calls = 0;

            // Calls 1 and 2 throw and call 3 returns, so success comes on the final allowed
            // attempt.
            var result = RetryHelper.RunWithRetries(ThreeAttempts, () => ++calls < 3 ? throw new InvalidOperationException() : "done");

            Assert.Equal("done", result);
            Assert.Equal(3, calls);
        }

        [Fact]
        public void RunWithRetries_ActionSucceedsAfterFailures()
        {
            var calls = 0;

            RetryHelper.RunWithRetries(ThreeAttempts, () =>
            {
                if (++calls < 3)
                    throw new InvalidOperationException();
            });

            Assert.Equal(3, calls);
        }

        [Fact]
        public void RunWithRetries_RethrowsTheLastExceptionAfterRetryCountCalls()
        {
            var calls = 0;

            // Each exception carries its call number, so a message of "3" proves the last failure
            // is rethrown, not the first.
            var exception = Assert.Throws<InvalidOperationException>(() => RetryHelper.RunWithRetries<int>(ThreeAttempts, () => throw new InvalidOperationException((++calls).ToString())));

            Assert.Equal("3", exception.Message);
            Assert.Equal(3, calls);
        }

        [Fact]
        public void RunWithRetries_ActionRethrowsTheLastExceptionAfterRetryCountCalls()
        {
            var calls = 0;

            var exception = Assert.Throws<InvalidOperationException>(() => RetryHelper.RunWithRetries(ThreeAttempts, () => throw new InvalidOperationException((++calls).ToString())));

            Assert.Equal("3", exception.Message);
            Assert.Equal(3, calls);
        }

        [Fact]
        public void RetryConfiguration_ZeroRetryCountThrows()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new RetryConfiguration(0, 2));
        }

        #endregion Public Methods
    }
}

/*
 * Checks that ThreadingHelper.RunAsync blocks until an async function finishes. Results come back
 * from the generic overload. A failure in either the generic or the non-generic overload surfaces
 * wrapped in AggregateException.
 */
using System;
using System.Threading.Tasks;
using Norvira.General.Threading;
using Xunit;

namespace Norvira.General.Tests.Threading
{
    public class ThreadingHelperTests
    {
        #region Public Methods

        [Fact]
        public void RunAsync_ReturnsTheResult()
        {
            Assert.Equal(42, ThreadingHelper.RunAsync(async () =>
            {
                // Task.Yield makes the function really continue asynchronously, so RunAsync must
                // wait instead of reading an already finished task.
                await Task.Yield();
                return 42;
            }));
        }

        [Fact]
        public void RunAsync_WaitsForTheTask()
        {
            var done = false;

            ThreadingHelper.RunAsync(async () =>
            {
                await Task.Delay(5);
                done = true;
            });

            // done is set only after the delay, so true shows RunAsync waited for the task to
            // complete.
            Assert.True(done);
        }

        [Fact]
        public void RunAsync_FailureSurfacesAsAggregateException()
        {
            Func<Task<int>> failingFunction = async () =>
            {
                await Task.Yield();
                throw new InvalidOperationException();
            };

            Assert.Throws<AggregateException>(() => ThreadingHelper.RunAsync(failingFunction));
            // The cast to Task selects the non-generic overload, so both overloads are checked for
            // the same wrapping.
            Assert.Throws<AggregateException>(() => ThreadingHelper.RunAsync(() => (Task)failingFunction()));
        }

        #endregion Public Methods
    }
}

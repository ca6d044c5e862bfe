/*
 * Lets synchronous code run a task-returning delegate and wait for its result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Configurer.CommonObjects.Helpers
{
    public static class AsyncHelper
    {
        /// <summary>
        /// The default scheduler keeps the delegate off the caller's synchronization context, so
        /// blocking the caller cannot stall the delegate's awaits.
        /// </summary>
        private static readonly TaskFactory _taskFactory = new
            TaskFactory(CancellationToken.None, TaskCreationOptions.None,
                        TaskContinuationOptions.None, TaskScheduler.Default);

        public static TResult RunSync<TResult>(Func<Task<TResult>> func)
        {
            // Unwrap yields the inner task, and GetResult rethrows its first exception directly
            // instead of wrapping it in an AggregateException.
            return
                _taskFactory.StartNew<Task<TResult>>(func)
                            .Unwrap<TResult>()
                            .GetAwaiter()
                            .GetResult();
        }

        public static void RunSync(Func<Task> func)
        {
            _taskFactory.StartNew<Task>(func)
                        .Unwrap()
                        .GetAwaiter()
                        .GetResult();
        }
    }
}

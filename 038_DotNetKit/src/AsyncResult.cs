/*
 * Wraps a delegate and its arguments as an IAsyncResult. One thread calls Invoke, while others
 * wait on AsyncWaitHandle or poll IsCompleted before reading Result, which rethrows any failure
 * that was captured.
 */
using System;
using System.Threading;

namespace DotNetKit
{
    public class AsyncResult : IAsyncResult, IDisposable
    {
        private readonly ManualResetEventSlim waitHandle;
        private readonly Delegate method;
        private readonly object[] args;

        private Exception exception;
        private object result;
        public AsyncResult(Delegate method, object[] args)
        {
            waitHandle = new ManualResetEventSlim(false);
            this.method = method;
            this.args = args;
        }

        public void Invoke()
        {
            try
            {
                // DynamicInvoke wraps exceptions thrown by the target in a
                // TargetInvocationException, so that wrapper is what gets stored.
                result = method.DynamicInvoke(args);
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            finally
            {
                // Set in finally so that waiters wake after a failure as well as after success.
                waitHandle.Set();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            waitHandle.Dispose();
        }

        public object Result
        {
            get
            {
                if (exception != null)
                {
                    // Each read throws a new AggregateException around the stored exception.
                    throw new AggregateException(new[] { exception });
                }

                return result;
            }
        }

        public object[] Args
        {
            get
            {
                return args;
            }
        }

        #region IAsyncResult
        public bool IsCompleted
        {
            get
            {
                return waitHandle.IsSet;
            }
        }

        public WaitHandle AsyncWaitHandle
        {
            get
            {
                return waitHandle.WaitHandle;
            }
        }

        public object AsyncState
        {
            get
            {
                // The last argument doubles as the state, so args must be non-empty or this throws
                // IndexOutOfRangeException.
                return args[args.Length - 1];
            }
        }

        public bool CompletedSynchronously
        {
            get
            {
                // Invoke is always a separate call, so completion is never reported as
                // synchronous.
                return false;
            }
        }
        #endregion
    }
}

// System.Threading.PeriodicTimer of .NET 6, which .NET Framework lacks (the launcher's allowed
// modules updater waits on it): ticks every period from its creation; WaitForNextTickAsync ends at
// the next tick (at once when a tick came while nobody waited), with false once the timer is
// disposed, and is cancelled by its token.
namespace System.Threading;

internal sealed class PeriodicTimer : IDisposable
{
    private readonly object gate = new object();
    private readonly Timer timer;
    private TaskCompletionSource<bool>? waiter;
    private bool tickPending;
    private bool disposed;

    public PeriodicTimer(TimeSpan period)
    {
        this.timer = new Timer(_ => this.Tick(), null, period, period);
    }

    public Task<bool> WaitForNextTickAsync(CancellationToken cancellationToken = default)
    {
        lock (this.gate)
        {
            if (this.disposed)
            {
                return Task.FromResult(false);
            }
            if (this.tickPending)
            {
                this.tickPending = false;
                return Task.FromResult(true);
            }
            var source = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            this.waiter = source;
            if (cancellationToken.CanBeCanceled)
            {
                cancellationToken.Register(() => source.TrySetCanceled(cancellationToken));
            }
            return source.Task;
        }
    }

    private void Tick()
    {
        lock (this.gate)
        {
            if (this.waiter != null && this.waiter.TrySetResult(true))
            {
                this.waiter = null;
            }
            else
            {
                this.waiter = null;
                this.tickPending = true;
            }
        }
    }

    public void Dispose()
    {
        lock (this.gate)
        {
            this.disposed = true;
            this.timer.Dispose();
            this.waiter?.TrySetResult(false);
            this.waiter = null;
        }
    }
}

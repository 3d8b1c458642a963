using System;
using System.Threading;
using System.Threading.Tasks;

namespace AnalogScope
{
    /// <summary>
    /// One awaitable reply at a time: Create arms it before the send, the reply's handler Rises
    /// it, and Wait ends when it has been risen, even if Rise came first.
    /// </summary>
    public class ASyncWait
    {
        private TaskCompletionSource<bool> m_armed;
        private CancellationTokenSource m_time;

        public void Create()
        {
            m_armed = new TaskCompletionSource<bool>();
        }

        /// <summary>
        /// Returns false when no wait is armed, as for a manual Get or Set.
        /// </summary>
        public bool Rise()
        {
            var armed = m_armed;
            return armed != null && armed.TrySetResult(true);
        }

        /// <summary>
        /// Throws TimeoutException after timeout ms (-1: no limit) and OperationCanceledException
        /// after Cancel.
        /// </summary>
        public async Task Wait(int timeout)
        {
            var armed = m_armed;
            try
            {
                if (await Task.WhenAny(armed.Task, Task.Delay(timeout)) != armed.Task)
                {
                    throw new TimeoutException();
                }
                await armed.Task;
            }
            finally
            {
                if (m_armed == armed)
                {
                    m_armed = null;
                }
            }
        }

        /// <summary>
        /// Waits ms, or ends early with OperationCanceledException on Cancel.
        /// </summary>
        public async Task WaitTime(int ms)
        {
            var time = new CancellationTokenSource();
            m_time = time;
            try
            {
                await Task.Delay(ms, time.Token);
            }
            finally
            {
                if (m_time == time)
                {
                    m_time = null;
                }
            }
        }

        public void Cancel()
        {
            m_armed?.TrySetCanceled();
            m_time?.Cancel();
        }
    }
}

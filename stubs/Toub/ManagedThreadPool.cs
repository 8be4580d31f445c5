// Stand-in for Toub.Threading.ManagedThreadPool: a fixed set of background threads running queued
// work items in order of arrival (an item that never returns keeps only its own thread).
using System.Collections.Generic;
using System.Threading;

namespace Toub.Threading
{
    public static class ManagedThreadPool
    {
        private const int ThreadCount = 8;
        private static readonly Queue<KeyValuePair<WaitCallback, object>> _Queue = new Queue<KeyValuePair<WaitCallback, object>>();
        private static bool _Started;

        public static void QueueUserWorkItem(WaitCallback callback)
        {
            QueueUserWorkItem(callback, null);
        }

        public static void QueueUserWorkItem(WaitCallback callback, object state)
        {
            lock (_Queue)
            {
                if (!_Started)
                {
                    _Started = true;
                    for (int i = 0; i < ThreadCount; i++)
                    {
                        new Thread(Work) { IsBackground = true, Name = "ManagedThreadPool" }.Start();
                    }
                }
                _Queue.Enqueue(new KeyValuePair<WaitCallback, object>(callback, state));
                Monitor.Pulse(_Queue);
            }
        }

        private static void Work()
        {
            while (true)
            {
                KeyValuePair<WaitCallback, object> item;
                lock (_Queue)
                {
                    while (_Queue.Count == 0)
                    {
                        Monitor.Wait(_Queue);
                    }
                    item = _Queue.Dequeue();
                }
                try
                {
                    item.Key(item.Value);
                }
                catch (System.Exception e)
                {
                    System.Console.Error.WriteLine(e);
                }
            }
        }
    }
}

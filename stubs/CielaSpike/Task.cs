// Stand-in for Thread Ninja (CielaSpike.Task): a coroutine whose routine runs on a worker thread
// until it yields Ninja.JumpToUnity, and on the Unity thread until it yields Ninja.JumpBack.
using System;
using System.Collections;
using System.Threading;

namespace CielaSpike
{
    public class Task : IEnumerator
    {
        private readonly IEnumerator _Routine;
        private readonly object _Lock = new object();
        private bool _OnWorker = true;
        private bool _WorkerBusy;
        private bool _Done;
        private object _Current;

        public Task(IEnumerator routine)
        {
            _Routine = routine;
        }

        public object Current
        {
            get { return _Current; }
        }

        public bool IsDone
        {
            get { lock (_Lock) { return _Done; } }
        }

        public Exception Exception { get; private set; }

        /// <summary>
        /// Stepped by the engine each frame: while the routine is on the worker thread this only
        /// waits; on the Unity thread it advances the routine one yield.
        /// </summary>
        public bool MoveNext()
        {
            lock (_Lock)
            {
                if (_Done)
                {
                    return false;
                }
                if (_OnWorker)
                {
                    if (!_WorkerBusy)
                    {
                        _WorkerBusy = true;
                        ThreadPool.QueueUserWorkItem(RunOnWorker);
                    }
                    _Current = null;
                    return true;
                }
            }
            if (!Step())
            {
                return false;
            }
            if (_Routine.Current == Ninja.JumpBack)
            {
                lock (_Lock) { _OnWorker = true; }
                _Current = null;
            }
            else
            {
                _Current = _Routine.Current;
            }
            return true;
        }

        private void RunOnWorker(object state)
        {
            while (Step())
            {
                if (_Routine.Current == Ninja.JumpToUnity)
                {
                    lock (_Lock)
                    {
                        _OnWorker = false;
                        _WorkerBusy = false;
                    }
                    return;
                }
            }
        }

        private bool Step()
        {
            try
            {
                if (_Routine.MoveNext())
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Exception = e;
            }
            lock (_Lock)
            {
                _Done = true;
                _WorkerBusy = false;
            }
            return false;
        }

        public void Reset()
        {
            throw new NotSupportedException();
        }

        /// <summary>Yields until the routine has ended, on whichever thread it ran.</summary>
        public IEnumerator Wait()
        {
            while (!IsDone)
            {
                yield return null;
            }
        }
    }
}

using System;
using System.Threading;

namespace Toub.Threading
{
    /// <summary>Represents a semaphore.</summary>
    public class Semaphore
    {
        /// <summary>Initializes an instance of the <see cref="Semaphore"/> class.</summary>
        public Semaphore() : this(1) {}

        /// <summary>Initializes an instance of the <see cref="Semaphore"/> class.</summary>
        /// <param name="count">The initial value of the semaphore count.</param>
        public Semaphore(int count)
        {
            // Zero is allowed, in which case the first P blocks until some V.
            if (count < 0) throw new ArgumentException("Semaphore must have a count of at least 0.", "count");
            _count = count;
        }

        /// <summary>Release the semaphore, incrementing the count by one.</summary>
        public void AddOne()
        {
            V();
        }

		  
		/// <summary>Request the semaphore, decrementing the count by one.</summary>
		public void WaitOne()
		{
			 P();
		}
		  
        /// <summary>Request the semaphore, decrementing the count by one.</summary>
        public void P()
        {
            lock (this) 
            {
                while (_count <= 0) Monitor.Wait(this);
                _count--;
            }
        }
        
        /// <summary>Release the semaphore, incrementing the count by one.</summary>
        public void V()
        {
            lock (this) 
            {
                _count++;
                // Wakes at most one waiter, matching the single unit added.
                Monitor.Pulse(this);
            }
        }

        /// <summary>Reset the current count to the specified value.</summary>
        /// <param name="count">The new count.</param>
        public void Reset(int count)
        {
            // Accepts any value and wakes no waiters, so blocked callers stay blocked until a
            // later V.
            lock (this) _count = count;
        }

        /// <summary>The current count.</summary>
        private int _count;
    }

}

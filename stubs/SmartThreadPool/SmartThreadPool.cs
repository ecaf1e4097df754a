// Stand-in for the SmartThreadPool library that DBImport carries under DBImport.SmartThreadPool.Threading
// (frmExtendedMapping's auto-matching search). Written from its callers: a pool, a work-items group with a
// concurrency limit, QueueWorkItem (the item runs on a worker thread; an exception it throws is kept in its
// result), the group's OnIdle event (raised when the group has run all its items), WaitForIdle (blocks until
// every queued item has run and its group's OnIdle has been raised) and Shutdown.
using System;
using System.Collections.Generic;
using System.Threading;

namespace DBImport.SmartThreadPool.Threading
{
    public delegate object WorkItemCallback(object state);

    public delegate void WorkItemsGroupIdleHandler(IWorkItemsGroup workItemsGroup);

    public interface IWorkItemResult
    {
        bool IsCompleted { get; }
        object Result { get; }
        Exception Exception { get; }
    }

    public interface IWorkItemsGroup
    {
        event WorkItemsGroupIdleHandler OnIdle;
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state);
    }

    public class SmartThreadPool
    {
        private readonly object sync = new object();
        private int outstanding;
        private bool shutdown;

        public IWorkItemsGroup CreateWorkItemsGroup(int concurrency)
        {
            return new WorkItemsGroup(this, concurrency);
        }

        /// <summary>Blocks until every queued work item has run.</summary>
        public void WaitForIdle()
        {
            lock (sync)
            {
                while (outstanding > 0)
                    Monitor.Wait(sync);
            }
        }

        /// <summary>Refuses new work and drops the items not yet started.</summary>
        public void Shutdown()
        {
            lock (sync)
            {
                shutdown = true;
            }
        }

        internal bool Enter()
        {
            lock (sync)
            {
                if (shutdown)
                    return false;
                outstanding++;
                return true;
            }
        }

        internal void Leave(int count)
        {
            lock (sync)
            {
                outstanding -= count;
                Monitor.PulseAll(sync);
            }
        }

        internal bool IsShutdown
        {
            get { lock (sync) { return shutdown; } }
        }

        internal void Start(ThreadStart work)
        {
            Thread t = new Thread(work);
            t.IsBackground = true;
            t.Start();
        }
    }

    internal class WorkItem : IWorkItemResult
    {
        internal WorkItemCallback Callback;
        internal object State;
        private volatile bool completed;
        private object result;
        private Exception exception;

        public bool IsCompleted { get { return completed; } }
        public object Result { get { return result; } }
        public Exception Exception { get { return exception; } }

        internal void Run()
        {
            try
            {
                result = Callback(State);
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            completed = true;
        }
    }

    internal class WorkItemsGroup : IWorkItemsGroup
    {
        private readonly SmartThreadPool pool;
        private readonly int concurrency;
        private readonly Queue<WorkItem> waiting = new Queue<WorkItem>();
        private int running;

        public event WorkItemsGroupIdleHandler OnIdle;

        internal WorkItemsGroup(SmartThreadPool pool, int concurrency)
        {
            this.pool = pool;
            this.concurrency = Math.Max(1, concurrency);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state)
        {
            if (callback == null)
                throw new ArgumentNullException("callback");
            if (!pool.Enter())
                throw new InvalidOperationException("The thread pool has been shut down.");
            WorkItem item = new WorkItem();
            item.Callback = callback;
            item.State = state;
            lock (waiting)
            {
                waiting.Enqueue(item);
            }
            StartNext();
            return item;
        }

        private void StartNext()
        {
            while (true)
            {
                WorkItem item;
                lock (waiting)
                {
                    if (running >= concurrency || waiting.Count == 0)
                        return;
                    item = waiting.Dequeue();
                    running++;
                }
                pool.Start(delegate { Execute(item); });
            }
        }

        private void Execute(WorkItem item)
        {
            if (!pool.IsShutdown)
                item.Run();
            int dropped = 0;
            bool idle;
            lock (waiting)
            {
                running--;
                if (pool.IsShutdown)
                {
                    dropped = waiting.Count;
                    waiting.Clear();
                }
                idle = running == 0 && waiting.Count == 0;
            }
            try
            {
                if (idle && OnIdle != null)
                    OnIdle(this);
            }
            finally
            {
                // The item counts as done only after OnIdle has run, so WaitForIdle returns after it.
                pool.Leave(1 + dropped);
                StartNext();
            }
        }
    }
}

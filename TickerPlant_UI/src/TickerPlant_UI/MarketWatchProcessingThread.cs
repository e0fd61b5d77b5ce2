/*
 * Runs callbacks one after another on a single background thread, in the order they were queued.
 * AddTaskToThreadProcess packs a callback, a form and an argument array into a ThrdProcessParam
 * and puts it on a locked TaskQueue; each enqueue raises the queue's event, which sets a
 * ManualResetEvent. The worker waits on that event, drains the queue, then resets the event and
 * checks once more so no wakeup is lost. If the worker thread has died, the next added task starts
 * a fresh one, and DeInitialise aborts the thread and empties the queue.
 */
using System;
using System.Collections;
using System.Threading;
using TickerPlant_Common;
namespace TickerPlant_UI
{
    // ThreadCallbackMarketWatch(Form, object[]) is declared once, in InfoFeedHelper.cs (same shape).

    internal class MarketWatchProcessingThread : object
    {

        #region "Class Declaration"

        public const string TERMINAL_CLASS_NAME_SINGLETON_THREAD = "MarketWatchProcessingThread.cs";

        public const string TERMINAL_THREAD_NAME_SINGLETON_THREAD = "MarketWatchProcessingThread";

        private SingleTonThread m_objSingleTonThread;

        private Thread m_objThread;

        /// <summary>
        /// Signalled while tasks may be waiting; set by every enqueue and reset by the worker only
        /// after it has emptied the queue.
        /// </summary>
        private ManualResetEvent m_objMRESyncThreadProcess;

        /// <summary>
        /// The locked wrapper from CreateQueue(true), shared between callers of
        /// AddTaskToThreadProcess and the worker thread.
        /// </summary>
        private TaskQueue PendingTask;

        private struct ThrdProcessParam
        {
            public ThreadCallbackMarketWatch FunctionName;
            public System.Windows.Forms.Form Wndref;
            public object[] ArrValue;
        }

        private delegate void EnqueueEvent();
        /// <summary>
        /// A Queue that raises enqueueEvent after each item is added; Synchronized wraps one so
        /// every access locks on the inner queue's SyncRoot.
        /// </summary>
        private class TaskQueue : Queue
        {
            /// <summary>
            /// Forwards each operation to the wrapped queue under its SyncRoot lock. Handlers
            /// attached to the wrapper live in the wrapper's own event field, and its Enqueue
            /// raises them while still holding the lock.
            /// </summary>
            [Serializable]
            private class SynchronizedTaskQueue : TaskQueue
            {
                private TaskQueue _q;
                private Object root;

                internal SynchronizedTaskQueue(TaskQueue q)
                {
                    this._q = q;

                    this.root = _q.SyncRoot;
                }

                public override int Count
                {
                    get
                    {
                        int result;

                        lock (this.root)
                        {
                            result = this._q.Count;
                        }

                        return result;
                    }
                }

                public override void Enqueue(object value)
                {
                    lock (this.root)
                    {
                        this._q.Enqueue(value);
                        if (m_objEnqueueEvent != null)
                        {
                            m_objEnqueueEvent();
                        }
                    }
                }

                public override void Clear()
                {
                    lock (this.root)
                    {
                        this._q.Clear();
                    }
                }

                /// <summary>
                /// An exception from the inner Dequeue, as on an empty queue, is swallowed and null
                /// is returned instead.
                /// </summary>
                public override object Dequeue()
                {
                    lock (this.root)
                    {
                        try
                        {
                            return _q.Dequeue();
                        }
                        catch (System.Exception)
                        {
                        }
                    }

                    return (object)null;
                }
            }

            private EnqueueEvent m_objEnqueueEvent;

            /// <summary>
            /// Add and remove lock on the queue instance so concurrent subscriptions do not lose a
            /// handler from the combined delegate.
            /// </summary>
            public event EnqueueEvent enqueueEvent
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    m_objEnqueueEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    m_objEnqueueEvent -= value;
                }
            }

            public TaskQueue()
            {
            }

            public static TaskQueue CreateQueue(System.Boolean isSynchronized)
            {
                TaskQueue queue = new TaskQueue();
                if (isSynchronized == true)
                {
                    queue = TaskQueue.Synchronized(queue);
                }

                return queue;
            }

            public override void Enqueue(System.Object o)
            {
                base.Enqueue(o);
                if (m_objEnqueueEvent != null)
                {
                    m_objEnqueueEvent();
                }
            }
            public static TaskQueue Synchronized(TaskQueue TaskQueue)
            {
                if (TaskQueue == null)
                {
                    throw new ArgumentNullException("TaskQueue");
                }

                return new SynchronizedTaskQueue(TaskQueue);
            }
        }

        #endregion
        #region "Class constructors and destructors"

        /// <summary>
        /// The handler is attached to the wrapper, which is the object whose Enqueue is called, so
        /// each task sets the event; the thread is started last, once the queue and event exist.
        /// </summary>
        public MarketWatchProcessingThread()
        {
            PendingTask = TaskQueue.CreateQueue(true);
            PendingTask.enqueueEvent += new EnqueueEvent(PendingTask_enqueueEvent);
            m_objMRESyncThreadProcess = new ManualResetEvent(false);
            m_objThread = new Thread(new ThreadStart(ThreadProcessFunction));
            m_objThread.Name = TERMINAL_THREAD_NAME_SINGLETON_THREAD;
            m_objThread.Start();
        }

        #endregion

        #region "Functions"

        #region "Private Functions"


        private void PendingTask_enqueueEvent()
        {
            m_objMRESyncThreadProcess.Set();
        }


        /// <summary>
        /// Worker loop that never returns: each pass blocks until signalled, then runs tasks until
        /// Count reaches zero. An exception thrown by a callback is caught and dropped so one
        /// failing task does not stop the ones after it.
        /// </summary>
        private void ThreadProcessFunction()
        {
            while (true)
            {
                int nCountPending;
                m_objMRESyncThreadProcess.WaitOne();
                while (true)
                {
                    nCountPending = PendingTask.Count;
                    if (nCountPending <= 0)
                    {
                        break;
                    }
                    ThrdProcessParam ObjTempDeq = (ThrdProcessParam)PendingTask.Dequeue();
                    try
                    {
                        ObjTempDeq.FunctionName(ObjTempDeq.Wndref, ObjTempDeq.ArrValue);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // A task enqueued between the last Count check and this Reset has its signal
                // cleared, so the queue is checked again and the event set if it is not empty.
                m_objMRESyncThreadProcess.Reset();
                if (PendingTask.Count > 0)
                    m_objMRESyncThreadProcess.Set();
            }
        }

        #endregion
        #region "Public Functions"

        public void AddTaskToThreadProcess(ThreadCallbackMarketWatch f_objCallBackToProcessTask, System.Windows.Forms.Form f_objForm, object[] f_objValueArr)
        {

            ThrdProcessParam ObjTempEnq = new ThrdProcessParam();
            ObjTempEnq.FunctionName = f_objCallBackToProcessTask;
            ObjTempEnq.Wndref = f_objForm;
            ObjTempEnq.ArrValue = (object[])f_objValueArr;

            //This is done if the thread is aborted....then the thread process function is to be restored back.
            if (m_objThread.IsAlive == false)
            {
                CErrorLog.WriteLog(TERMINAL_CLASS_NAME_SINGLETON_THREAD, "AddTaskToThreadProcess()--2", "MarketWatchProcessingThread is Started again", LogLevels.logINFORMATION);
                // A finished Thread object cannot be started again, so a new Thread running the
                // same loop replaces it; tasks queued while no thread ran are still in the queue,
                // and the enqueue that follows sets the event so the new thread drains them along
                // with this task.
                if (m_objThread != null)
                {
                    m_objThread = new Thread(new ThreadStart(ThreadProcessFunction));
                    m_objThread.Name = TERMINAL_THREAD_NAME_SINGLETON_THREAD;
                    m_objThread.Start();
                }
            }
            PendingTask.Enqueue(ObjTempEnq);
        }

        /// <summary>
        /// Aborts the worker and drops queued tasks; a later AddTaskToThreadProcess finds the
        /// thread not alive and starts a new one.
        /// </summary>
        public void DeInitialise()
        {
            if (m_objThread != null)
                m_objThread.Abort();

            if (PendingTask != null)
                PendingTask.Clear();
        }

        #endregion

        #endregion
    }
}

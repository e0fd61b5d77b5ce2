/*
 * Runs queued callbacks, each given a Form, on one dedicated worker thread held by a lazily
 * created single instance. AddTaskToThreadProcess packs the callback and form into a
 * ThrdProcessParam and enqueues it on a synchronized TaskQueue, whose Enqueue raises enqueueEvent,
 * which sets a ManualResetEvent. The worker waits on that event, resets it, then dequeues and
 * invokes tasks until the queue is empty, discarding any exception a callback throws. If the
 * worker is no longer alive when a task is added, a new thread is started; DeInitialise aborts the
 * worker and clears pending tasks.
 */
using System.Collections;  // Namespace for Queue, Stack and HashTable  
using System;
using System.Windows.Forms;
using System.Threading;
using TickerPlant_Common;

namespace NorviNor
{
    public delegate void NEWSThreadCallback(Form f_objNewsForm);

    public class SingleTonNewsThread
    {
        
        public const string TERMINAL_CLASS_NAME_SINGLETON_NEWSTHREAD = "SingleTonNewsThread.cs";
        public const string TERMINAL_THREAD_NAME_SINGLETON_NEWSTHREAD = "NEWS Process";
        
        delegate void EnqueueEvent();
        static SingleTonNewsThread m_objSingleTonNewsThread;
        /// <summary>
        /// Queued item pairing a callback with the form it receives; being a struct, it is boxed on
        /// Enqueue and unboxed by the cast in the worker loop.
        /// </summary>
        struct ThrdProcessParam
        {
            public NEWSThreadCallback FunctionName;
            public Form Wndref;
        }
        /// <summary>
        /// Queue that raises enqueueEvent after each Enqueue, letting its owner signal a waiting
        /// worker.
        /// </summary>
        class TaskQueue : Queue
        {
            public event EnqueueEvent enqueueEvent;

            public TaskQueue()
            {
            }
            /// <summary>
            /// With isSynchronized true, the returned object is a SynchronizedTaskQueue wrapping
            /// the fresh queue, so handlers must be subscribed on the returned object, as the
            /// constructor does.
            /// </summary>
            static public TaskQueue CreateQueue(bool isSynchronized)
            {

                TaskQueue TQueue = new TaskQueue();
                if (isSynchronized)
                {
                    TQueue = Synchronized(TQueue);

                }
                return TQueue;
            }

            public override void Enqueue(object o)
            {
                base.Enqueue(o);
                if (enqueueEvent != null)
                {
                    enqueueEvent();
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

            /// <summary>
            /// Forwards Count, Enqueue, Clear and Dequeue to the inner queue under a lock on its
            /// SyncRoot; other Queue members act on the wrapper's own base storage, which stays
            /// empty, so callers use only these four.
            /// </summary>
            [Serializable]
            private class SynchronizedTaskQueue : TaskQueue
            {
                private TaskQueue _q;
                private object root;
                
                internal SynchronizedTaskQueue(TaskQueue q)
                {
                    
                    _q = q;
                    root = _q.SyncRoot;
                }

                public override int Count
                {
                    get
                    {
                        lock (root)
                        {
                            return _q.Count;
                        }
                    }
                }

                public override void Enqueue(object value)
                {
                    lock (root)
                    {
                        _q.Enqueue(value);
                        // The wrapper's own subscribers are raised here while the lock is held;
                        // the inner queue's event has no subscribers, so one Enqueue gives one
                        // signal.
                        if (enqueueEvent != null)
                        {
                            enqueueEvent();
                        }
                    }
                }

                public override void Clear()
                {
                    lock (root)
                    {
                        _q.Clear();
                    }
                }

                public override object Dequeue()
                {
                    lock (root)
                    {
                        // Queue.Dequeue throws InvalidOperationException on an empty queue; this
                        // returns null instead.
                        try
                        {                            
                            return _q.Dequeue();
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }
                }

            }
        }       
        TaskQueue PendingTask;

        private SingleTonNewsThread()
        {
            // Subscribing on the synchronized wrapper ties every enqueue to setting the reset
            // event, which starts unsignalled so the worker blocks until the first task arrives.
            PendingTask = TaskQueue.CreateQueue(true);
            PendingTask.enqueueEvent += new EnqueueEvent(PendingTask_enqueueEvent);
            m_objMRESyncThreadProcess = new ManualResetEvent(false);
            // New threads default to foreground, so this worker keeps the process alive until
            // DeInitialise aborts it.
            m_objNewsThread = new Thread(NewsThreadProcessFunction);
            m_objNewsThread.Name = TERMINAL_THREAD_NAME_SINGLETON_NEWSTHREAD;

            m_objNewsThread.Start();
        }
        
        private void PendingTask_enqueueEvent()
        {
            m_objMRESyncThreadProcess.Set();
        }
        private void NewsThreadProcessFunction()
        {

            // Each pass waits for the signal, resets it, then drains; because the reset comes
            // before draining, a task queued after the reset sets the event again, while one
            // queued before it is found by the Count check.
            while (true)
            {
                m_objMRESyncThreadProcess.WaitOne(); // waiting for signal from thread 1
                // signal for reset event it will block the thread
                m_objMRESyncThreadProcess.Reset();
                // When it get signal we do the work mentioned below
                while (true)
                {
                    int Count;
                    Count = PendingTask.Count;
                    if (Count <= 0)
                        break;
                    ThrdProcessParam tp;
                    tp = (ThrdProcessParam)PendingTask.Dequeue();
                    try
                    {
                        // Exceptions from a callback are swallowed, so a failing task does not end
                        // the thread or skip the rest of the queue.
                        tp.FunctionName.Invoke(tp.Wndref);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Creates the instance, and so starts the worker thread, on the first call; later calls
        /// return the same object.
        /// </summary>
        public static SingleTonNewsThread GetObjSingleTonNewsThread()
        {
            if (m_objSingleTonNewsThread == null)
            {
                m_objSingleTonNewsThread = new SingleTonNewsThread();
            }
            return m_objSingleTonNewsThread;
        }       

        private Thread m_objNewsThread;

        public void AddTaskToThreadProcess(NEWSThreadCallback f_objCallBackToProcessTask, Form f_objNewsForm)
        {
            ThrdProcessParam tp;
            tp = new ThrdProcessParam();
            tp.FunctionName = f_objCallBackToProcessTask;
            tp.Wndref = f_objNewsForm;
           
         
            // A dead worker, for example after DeInitialise aborted it, is replaced by a fresh
            // thread running the same loop before the task is queued; if the event is still set,
            // the new thread drains at once.
            if (!m_objNewsThread.IsAlive)
            {
                CErrorLog.WriteLog
                            (
                                TERMINAL_CLASS_NAME_SINGLETON_NEWSTHREAD,
                                "AddTaskToThreadProcess()",
                                "SingleTonNewsThread is Started again",
                                3
                            );

                if (m_objNewsThread != null)
                {
                    m_objNewsThread = new Thread(NewsThreadProcessFunction);
                    m_objNewsThread.Name = TERMINAL_THREAD_NAME_SINGLETON_NEWSTHREAD;
                    m_objNewsThread.Start();
                }
            }
            PendingTask.Enqueue(tp);
        }

        private ManualResetEvent m_objMRESyncThreadProcess; 

        /// <summary>
        /// Aborts the worker and discards queued tasks; a later AddTaskToThreadProcess starts a new
        /// worker.
        /// </summary>
        public void DeInitialise()
        {
            if (m_objNewsThread != null)
            {
                m_objNewsThread.Abort();
            }
            if (PendingTask != null)
                PendingTask.Clear();
        }
    }
}

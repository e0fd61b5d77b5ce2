/*
 * Runs a producer/consumer queue. AddTaskToThreadProcess packs the callback and the four response
 * values into a PlugInTask, enqueues it under the queue's lock and pulses. ThreadProcessFunction
 * waits on that same lock, takes one task at a time and runs its callback after releasing the
 * lock. The instance is obtained only through GetObjSingleTonPlugInInterfaceThread, whose private
 * constructor starts the worker.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using TickerPlant_Common;

namespace BriroDor
{
    /// <summary>
    /// One worker thread, shared by the whole program, that hands the feed plug-in's responses to their
    /// callback (PlugInInterfaceThreadCallback) in the order they were queued, off the thread that received
    /// them; the same pattern as TickerPlant_UI.SingleTonThread. A callback that throws does not stop the
    /// responses queued after it.
    /// </summary>
    public class SingleTonPlugInInterfaceThread
    {
        private const string TERMINAL_THREAD_NAME_PLUGIN_INTERFACE_THREAD = "SingleTonPlugInInterfaceProcess";
        private const string TERMINAL_CLASS_NAME_PLUGIN_INTERFACE_THREAD = "SingleTonPlugInInterfaceThread.cs";

        private static SingleTonPlugInInterfaceThread m_objSingleTonPlugInInterfaceThread;
        /// <summary>
        /// A separate lock for creating the instance, so that a first call from two threads still
        /// builds only one object and one worker.
        /// </summary>
        private static readonly object m_objInstanceLock = new object();

        /// <summary>
        /// This queue is also the monitor for Monitor.Wait and Monitor.Pulse, so producers and the
        /// worker coordinate on this single object.
        /// </summary>
        private readonly Queue<PlugInTask> m_objPendingTask = new Queue<PlugInTask>();
        private Thread m_objThread;

        private class PlugInTask
        {
            public PlugInInterfaceThreadCallback m_objCallback;
            public byte[] m_btOutputResponse;
            public byte[] m_btResponseData;
            public byte[] m_btErrorMessage;
            public int m_nResponseCode;
        }

        private SingleTonPlugInInterfaceThread()
        {
            StartThread();
        }

        public static SingleTonPlugInInterfaceThread GetObjSingleTonPlugInInterfaceThread()
        {
            lock (m_objInstanceLock)
            {
                if (m_objSingleTonPlugInInterfaceThread == null)
                {
                    m_objSingleTonPlugInInterfaceThread = new SingleTonPlugInInterfaceThread();
                }
                return m_objSingleTonPlugInInterfaceThread;
            }
        }

        /// <summary>Queues one response for f_objCallback; the worker is started again if it has ended.</summary>
        public void AddTaskToThreadProcess(PlugInInterfaceThreadCallback f_objCallback, byte[] f_btOutputResponse, byte[] f_btResponseData, byte[] f_btErrorMessage, int f_nResponseCode)
        {
            PlugInTask l_objTask = new PlugInTask();
            l_objTask.m_objCallback = f_objCallback;
            l_objTask.m_btOutputResponse = f_btOutputResponse;
            l_objTask.m_btResponseData = f_btResponseData;
            l_objTask.m_btErrorMessage = f_btErrorMessage;
            l_objTask.m_nResponseCode = f_nResponseCode;
            lock (m_objPendingTask)
            {
                // The restart happens inside the lock, so a second caller sees the new thread and
                // does not start another. The task is enqueued afterwards and the new worker finds
                // it on its first pass.
                if (!m_objThread.IsAlive)
                {
                    CErrorLog.WriteLog(TERMINAL_CLASS_NAME_PLUGIN_INTERFACE_THREAD, "AddTaskToThreadProcess()", "SingleTonPlugInInterfaceThread is Started again", (short)3);
                    StartThread();
                }
                m_objPendingTask.Enqueue(l_objTask);
                // Wakes the worker if it is blocked in Monitor.Wait. The wake-up takes effect once
                // this lock is released.
                Monitor.Pulse(m_objPendingTask);
            }
        }

        /// <summary>
        /// Drops the responses still queued and ends the worker (the main program's clean-up at log-off); a later
        /// AddTaskToThreadProcess starts it again.
        /// </summary>
        public void DeInitialisePlugInInterface()
        {
            Thread l_objThread;
            lock (m_objPendingTask)
            {
                // The queue is cleared under the lock so the worker finds nothing left to run. The
                // thread reference is copied so that Abort is called outside the lock.
                m_objPendingTask.Clear();
                l_objThread = m_objThread;
            }
            if (l_objThread != null && l_objThread.IsAlive)
            {
                l_objThread.Abort();
            }
        }

        private void StartThread()
        {
            m_objThread = new Thread(new ThreadStart(ThreadProcessFunction));
            m_objThread.Name = TERMINAL_THREAD_NAME_PLUGIN_INTERFACE_THREAD;
            // A background thread, so a worker left waiting does not keep the process alive when
            // it exits.
            m_objThread.IsBackground = true;
            m_objThread.Start();
        }

        private void ThreadProcessFunction()
        {
            while (true)
            {
                PlugInTask l_objTask;
                lock (m_objPendingTask)
                {
                    // A loop rather than an if: the count is checked again after Wait returns, so
                    // Dequeue is never called on an empty queue.
                    while (m_objPendingTask.Count == 0)
                    {
                        Monitor.Wait(m_objPendingTask);
                    }
                    l_objTask = m_objPendingTask.Dequeue();
                }
                // The lock is already released here, so producers can keep queueing while a slow
                // callback runs. A task with a null callback is dropped without notice.
                try
                {
                    if (l_objTask.m_objCallback != null)
                    {
                        l_objTask.m_objCallback(l_objTask.m_btOutputResponse, l_objTask.m_btResponseData, l_objTask.m_btErrorMessage, l_objTask.m_nResponseCode);
                    }
                }
                catch (ThreadAbortException)
                {
                    // Rethrown so that an abort from DeInitialisePlugInInterface ends the loop.
                    // The catch below drops any other exception and moves on to the next task.
                    throw;
                }
                catch (Exception)
                {
                }
            }
        }
    }
}

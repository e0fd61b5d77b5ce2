using System;
using System.Threading;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
	/// <summary>
	/// This Singleton class . This Thread can be used to insert, delete symbols dynamically in all open windows
	/// </summary>
	public class SingleTonThread
	{
		private SingleTonThread()
		{
			PendingTask= TaskQueue.CreateQueue(true);      
			// The handler is attached to the synchronized wrapper, whose Enqueue raises the
			// wrapper's own event, so every enqueue wakes the worker.
			PendingTask.enqueueEvent+=new EnqueueEvent(PendingTask_enqueueEvent);
			m_objMRESyncThreadProcess=new ManualResetEvent(false);
			m_objThread=new Thread(new ThreadStart(ThreadProcessFunction));
			m_objThread.Name=TERMINAL_THREAD_NAME_SINGLETON_THREAD;
			m_objThread.Start();			
		}

		/// <summary>
		/// This function iis enqueuing delegate
		/// </summary>
		private void PendingTask_enqueueEvent()
		{
			m_objMRESyncThreadProcess.Set();
		}		

		/// <summary>
		/// This functiion is thread Callback and listeninig
		/// </summary>
		private void ThreadProcessFunction()
		{
			while(true)
			{
				// Blocks until an Enqueue sets the event; the thread idles here while no tasks are
				// pending.
				m_objMRESyncThreadProcess.WaitOne();
				// The event is cleared before the queue is drained, so a task queued while the
				// queue is being drained sets it again and is run in the next pass.
				m_objMRESyncThreadProcess.Reset();
				while (true)
				{
					int j=PendingTask.Count;
					if (j<=0)
					{
						break;										   
					}
					ThrdProcessParam objThrdProcessParam=(ThrdProcessParam)PendingTask.Dequeue();
					try
					{
						// Exceptions from a task are swallowed so that one failing callback does
						// not end the loop and stop later tasks; a ThreadAbortException from
						// DeInitialise is still re-raised after this catch, so the thread exits.
						objThrdProcessParam.FunctionName(objThrdProcessParam.Wndref,objThrdProcessParam.ArrValue);	
					}
					catch(Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// This function used to get singleton object
		/// </summary>
		/// <returns></returns>
		public static SingleTonThread GetObjSingleTonThread()
		{
			// The instance is created on first call and shared afterwards; the constructor starts
			// the worker thread immediately.
			if (m_objSingleTonThread==null) 
			{
				m_objSingleTonThread=new SingleTonThread();
			}
			return m_objSingleTonThread;
		}

		/// <summary>
		/// This function is used to enqueue Task without sending array of doubles
		/// </summary>
		/// <param name="f_objCallBackToProcessTask"></param>
		/// <param name="f_objForm"></param>
		public void AddTaskToThreadProcess(ThreadCallback f_objCallBackToProcessTask,Form f_objForm)
		{
			ThrdProcessParam objThrdProcessParam=new ThrdProcessParam();
			objThrdProcessParam.FunctionName=f_objCallBackToProcessTask;
			objThrdProcessParam.Wndref=f_objForm;
			// The thread is no longer alive after DeInitialise aborts it or after it ends for any
			// other reason; a new thread is started on the same queue and event, so tasks still
			// pending are not lost.
			if(m_objThread.IsAlive==false)
			{
				CErrorLog.WriteLog(TERMINAL_CLASS_NAME_SINGLETON_THREAD,"AddTaskToThreadProcess()--1","SingleTonThread is Started again",(short)3);
				if(m_objThread!=null)
				{
					m_objThread=new Thread(new ThreadStart(ThreadProcessFunction));
					m_objThread.Name=TERMINAL_THREAD_NAME_SINGLETON_THREAD;
					m_objThread.Start();
				}
			}
			// Enqueued after the restart check; the enqueue sets the event, which wakes the
			// worker.
			PendingTask.Enqueue(objThrdProcessParam);
		}

		/// <summary>
		/// This function is used to enqueue Task including array of doubles
		/// </summary>
		/// <param name="f_objCallBackToProcessTask"></param>
		/// <param name="f_objForm"></param>
		/// <param name="f_objValueArr"></param>
		public void AddTaskToThreadProcess(ThreadCallback f_objCallBackToProcessTask,Form f_objForm,params Object[] f_objValueArr)
		{
			ThrdProcessParam objThrdProcessParam=new ThrdProcessParam();
			objThrdProcessParam.FunctionName=f_objCallBackToProcessTask;
			objThrdProcessParam.Wndref=f_objForm;
			objThrdProcessParam.ArrValue=f_objValueArr;
			if(m_objThread.IsAlive==false)
			{
				CErrorLog.WriteLog(TERMINAL_CLASS_NAME_SINGLETON_THREAD,"AddTaskToThreadProcess()--2","SingleTonThread is Started again",(short)3);
				if(m_objThread!=null)
				{
					m_objThread=new Thread(new ThreadStart(ThreadProcessFunction));
					m_objThread.Name=TERMINAL_THREAD_NAME_SINGLETON_THREAD;
					m_objThread.Start();
				}
			}
			PendingTask.Enqueue(objThrdProcessParam);
		}

		/// <summary>
		/// This function is used to disintegrate singleton class
		/// </summary>
		public void DeInitialise()
		{
			//Thread may be null if some error occurs
			if(m_objThread!=null)
			{
				// Aborting ends the worker; a later AddTaskToThreadProcess sees IsAlive false and
				// starts a new thread.
				m_objThread.Abort();
			}			
			//Task queue may be null if some error occurs
			if(PendingTask!=null)
			{						
				// Drops tasks that have not yet run; a task already dequeued may still be running
				// when the abort lands.
				PendingTask.Clear();
			}			
		}		

		#region Private variables
		
		//Terminal Class Name
		public const string TERMINAL_CLASS_NAME_SINGLETON_THREAD="SingleTonThread.cs";
		public const string	TERMINAL_THREAD_NAME_SINGLETON_THREAD="SingleTonProcess";

		//Singleton variable
		private static SingleTonThread m_objSingleTonThread;
		private Thread m_objThread;
		private ManualResetEvent m_objMRESyncThreadProcess;
		private TaskQueue PendingTask;
		#endregion Private variables

		/// <summary>
		/// Delegate for enqueuing
		/// </summary>
		private delegate void EnqueueEvent();

		/// <summary>
		/// Custom class for Task Queue
		/// </summary>
		private class TaskQueue : Queue
		{
			private EnqueueEvent m_objEnqueueEvent;
			public event EnqueueEvent enqueueEvent
			{
				// Synchronized makes add and remove lock on the queue instance, so concurrent
				// subscriptions do not lose handlers.
				[MethodImpl(MethodImplOptions.Synchronized)]
				add{m_objEnqueueEvent+=value;}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove{m_objEnqueueEvent-=value;}
			}
			public TaskQueue(){}	

			/// <summary>
			/// This function is used to specify a synchronised queue
			/// </summary>
			/// <param name="isSynchronized"></param>
			/// <returns></returns>
			public static TaskQueue CreateQueue(bool isSynchronized)
			{
				TaskQueue myQueue = new TaskQueue();
				if(isSynchronized)
				{
					myQueue= TaskQueue.Synchronized(myQueue);
				}
				return myQueue;
			}
          
			/// <summary>
			/// This function is overriden for specifying when to fire the enqueueEvent
			/// </summary>
			/// <param name="o"></param>
			public override void Enqueue(object o) 
			{
				base.Enqueue(o);
				if(m_objEnqueueEvent!=null)
				{
					m_objEnqueueEvent();
				}
			}

			/// <summary>
			/// Create a synchronized TaskQueue. To achive multithreading tasks on queue
			/// Synchronized issued to execute async	
			/// </summary>
			/// <param name="TaskQueue"></param>
			/// <returns></returns>
			public static TaskQueue Synchronized(TaskQueue TaskQueue)
			{
				if(TaskQueue==null)
				{
					throw new ArgumentNullException("TaskQueue");
				}
				return new SynchronizedTaskQueue(TaskQueue);
			}

			/// <summary>
			/// Internal class for creating synchronised queue
			/// Used root object for syncronizing
			/// </summary>
			[Serializable()]
			private class SynchronizedTaskQueue : TaskQueue
			{
				private TaskQueue _q;
				private object root;
				internal SynchronizedTaskQueue(TaskQueue q) 
				{
					_q=q;
					// Count, Enqueue and Dequeue all lock the inner queue's SyncRoot, so they are
					// serialized with one another.
					root=_q.SyncRoot;
				}

				/// <summary>
				/// This function returns number of objects in queue
				/// </summary>
				public override int Count
				{
					get{lock(root){return _q.Count;}}
				}

				/// <summary>
				/// This function overrides enqueue
				/// All enqueued functions will be listened to thread 
				/// </summary>
				/// <param name="value"></param>
				public override void Enqueue(object value) 
				{
					lock(root)
					{
						_q.Enqueue(value);
						if(m_objEnqueueEvent!=null)
						{
							// Raised while holding the queue lock, so the handler runs on the
							// enqueuing thread before the lock is released.
							m_objEnqueueEvent();
						}
					}
				}

				/// <summary>
				/// This function Dequeues the queue and returns dequeued object
				/// </summary>
				/// <returns></returns>
				public override object Dequeue() 
				{
					lock(root)
					{
						try
						{
							return _q.Dequeue();
						}
						catch(Exception)
						{
						}
						// Returns null instead of throwing when the queue is empty.
						return null;
					}										
				}

				public override void Clear()
				{
					lock(root)
					{
						_q.Clear();
					}
				}
			}
		}

		/// <summary>
		/// Structure to enqueue
		/// </summary>
		struct ThrdProcessParam
		{
			public ThreadCallback FunctionName; 
			public Form Wndref; 
			/// <summary>
			/// Left null by the overload that takes no value array, so callbacks must allow a null
			/// array.
			/// </summary>
			public object []ArrValue;		
		}
	}
}

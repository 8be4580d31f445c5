using System;
using System.Collections;

namespace AlraRio
{	
	// This class is used for background jobs that implement class as a coroutine
	// How to use :
	// Call Run to start a Task. The coroutine is driven by AppMain.Instance.StartCoroutine.
	// While a bg task Running, you can call task.Pause(),task.Continue(),task.RequiredCancel() to change the state of it.
	//
	// For Example: 
	//   class SomeTask : CoroutineTask
	//	 {
	//		override protected  IEnumerator CoroutineMethod()
	//		{
	//			//User custormized  Logic
	//			yield return null;
	//		}
	//	 }
    
	using System;
	using System.Collections;
	
	/// <summary>
	/// Runs CoroutineMethod on AppMain.Instance. Run only starts from Ready, so a finished or
	/// canceled task must call ResetStatus before it can run again.
	/// </summary>
	public class CoroutineTask : Task
	{
		private enum Status
		{
			Ready    = 0,
			Running  = 1,
			Paused   = 2,
			Finished = 3
		};
		
		public bool Ready  
		{ 
			get { return  Status.Ready == m_Status; }
		}
		
		public bool Running
		{
			get { return  Status.Running == m_Status; }
		}
		
		public bool Paused 
		{ 
			get { return  Status.Paused == m_Status;  }
		}
		
		public bool Finished
		{
			get { return  Status.Finished == m_Status; }
		}
		
		public bool NeedCanceled
		{
			get { return m_NeedCanceled; }
		}
		
		
		public void Pause()
		{
			if(Running)
				m_Status = Status.Paused;
		}
		
		public void Continue()
		{
			if(Paused)
				m_Status = Status.Running;
		}
		
		public void RequiredCancel()
		{
			m_NeedCanceled=true;
		}
		
		public override void Run()
		{
			if(m_Status != Status.Ready)
				return;
			
			m_Status     = Status.Running;
			
			
			m_Method	 = CoroutineMethod();
			
			AppMain.Instance.StartCoroutine(StateController());
		}
		
		
		protected void ResetStatus()
		{
			// Ignored while the coroutine is still live, so a running or paused task is never
			// reset under itself.
			if(m_Status == Status.Running ||
			   m_Status == Status.Paused )
				return;
			
			m_NeedCanceled = false;
			m_Status = Status.Ready;
		}
		
		
		protected IEnumerator StateController()
		{
			// Waits one frame first, so the body starts on the frame after Run, and a cancel
			// requested before then ends it before any step runs.
			yield return null;
			
			IEnumerator it = m_Method;
			
			bool isNormalled = true;
			
			while(Running || Paused)
			{
				// Cancel is checked before every step, including while paused, and leads to
				// OnCanceled instead of OnFinished.
				if(m_NeedCanceled )
				{
					isNormalled = false;
					m_Status     = Status.Finished;    
					break;
				}
				
				if(Paused)
					yield return null;
				else
				{
					// A null enumerator or an exhausted one both count as normal completion.
					if(it != null && it.MoveNext())
						yield return it.Current;
					else
						m_Status     = Status.Finished;    
				}
			}
			
			if(isNormalled)
				OnFinished();
			else
				OnCanceled();
		}
		
		protected virtual void OnFinished()
		{
		}
		
		protected virtual void OnCanceled()
		{
		}
		
		protected virtual IEnumerator CoroutineMethod()
		{
			throw new System.InvalidOperationException("Not Implement");
		}
		
		private Status m_Status;
		private bool m_NeedCanceled;
		private IEnumerator m_Method;
	}
}

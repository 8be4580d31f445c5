/*
 * Runs ThreadFunc on a ManagedThreadPool worker for each Run call and logs any exception through
 * Unity. IsDone goes back to true afterwards. Run is ignored while an earlier run is still
 * pending.
 */
using System;
using UnityEngine;
using Toub.Threading;

namespace AlraRio
{
	public class AsynTask : Task
	{
		
		public	        bool      IsDone
		{ 
			get {return  m_isDone;}
			protected set { m_isDone = value;}
		}
		
		public override  void      Run()
		{
			if(m_isDone)
			{
				m_isDone = false;
				ManagedThreadPool.QueueUserWorkItem(AsynRun);
			}
		}
		
		protected virtual void   ThreadFunc()
		{
			throw new System.InvalidOperationException("Not Implement");
		}
		
		private  void   AsynRun(object state)
		{
			try
			{
				ThreadFunc();
			}
			catch(Exception ex)
			{				
				Debug.LogException(ex);
			}
			finally
			{
				m_isDone = true;
				
			}
		}
		
		
		private  volatile bool     m_isDone = true;
	};	
}
